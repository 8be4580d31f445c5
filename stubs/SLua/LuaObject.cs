// Stand-in for SLua (SLua.LuaObject): type registration, argument checks and pushes the Lua_* wrappers use.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LuaInterface;
using UnityEngine;

namespace SLua
{
    /// <summary>
    /// C# objects cross into Lua as userdata holding an index into this cache; the userdata carries
    /// the metatable of the nearest registered type (its base types are searched too). Vector2/3/4,
    /// Quaternion and Color cross as tables {x=,y=,...} / {r=,g=,b=,a=}, enums as integers.
    ///
    /// Layout of a registered type: the class table (a global, by its dotted name) has the static
    /// metatable: static methods and {get, set} property pairs, __call = constructor (class table
    /// first, arguments from 2). Instances get the instance metatable: methods and {get, set} pairs
    /// (self at 1, the value at 2). Each lists its base types' names in __bases.
    /// </summary>
    public class LuaObject
    {
        const string TypesKey = "slua.types";
        const string StaticTypesKey = "slua.stypes";
        const string UserdataKey = "slua.ud";
        const string ObjectType = "System.Object";

        // Runs once per state: the __index/__newindex functions of every type metatable.
        const string InitCode = @"
local types, stypes = ...
local rawget, rawset, type, getmetatable = rawget, rawset, type, getmetatable
local function find(mt, k)
    local v = rawget(mt, k)
    if v ~= nil then return v end
    local bases = rawget(mt, '__bases')
    if bases then
        local reg = rawget(mt, '__static') and stypes or types
        for i = 1, #bases do
            local m = reg[bases[i]]
            if m then
                v = rawget(m, k)
                if v ~= nil then return v end
            end
        end
    end
end
local function index(o, k)
    local mt = getmetatable(o)
    local v = find(mt, k)
    if type(v) == 'table' then return v[1](o) end
    if v == nil and rawget(mt, '__static') then
        -- Class.Method(obj, ...) reaches the instance methods too
        local im = types[rawget(mt, '__name')]
        v = im and find(im, k)
        if type(v) ~= 'function' then v = nil end
    end
    return v
end
local function newindex(o, k, value)
    local v = find(getmetatable(o), k)
    if type(v) == 'table' and v[2] then v[2](o, value) return end
    if type(o) == 'table' then rawset(o, k, value) return end
    error('field or property ' .. tostring(k) .. ' does not exist or is read-only', 2)
end
return index, newindex";

        static readonly Dictionary<string, string> Operators = new Dictionary<string, string>
        {
            { "op_Addition", "__add" }, { "op_Subtraction", "__sub" }, { "op_Multiply", "__mul" },
            { "op_Division", "__div" }, { "op_Equality", "__eq" }, { "op_UnaryNegation", "__unm" },
            { "op_LessThan", "__lt" }, { "op_LessThanOrEqual", "__le" },
        };

        // The value types that cross as tables of their fields.
        static readonly Type[] ValueTypes = { typeof(Vector2), typeof(Vector3), typeof(Vector4), typeof(Quaternion), typeof(Color) };

        static readonly LuaCSFunction GcFunction = gc;
        static readonly LuaCSFunction ToStringFunction = toString;

        public LuaObject()
        {
        }

        #region state setup

        /// <summary>
        /// Prepares a new state: the type registries, the weak userdata cache and the base metatable.
        /// </summary>
        public static void init(IntPtr l)
        {
            LuaDLL.lua_newtable(l);
            LuaDLL.lua_setfield(l, LuaDLL.LUA_REGISTRYINDEX, TypesKey);
            LuaDLL.lua_newtable(l);
            LuaDLL.lua_setfield(l, LuaDLL.LUA_REGISTRYINDEX, StaticTypesKey);
            LuaDLL.lua_newtable(l);
            LuaDLL.lua_newtable(l);
            LuaDLL.lua_pushstring(l, "v");
            LuaDLL.lua_setfield(l, -2, "__mode");
            LuaDLL.lua_setmetatable(l, -2);
            LuaDLL.lua_setfield(l, LuaDLL.LUA_REGISTRYINDEX, UserdataKey);

            byte[] code = System.Text.Encoding.UTF8.GetBytes(InitCode);
            if (LuaDLL.luaL_loadbuffer(l, code, "=slua") != 0)
            {
                throw new Exception(LuaDLL.lua_tostring(l, -1));
            }
            LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, TypesKey);
            LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, StaticTypesKey);
            if (LuaDLL.lua_pcall(l, 2, 2, 0) != 0)
            {
                throw new Exception(LuaDLL.lua_tostring(l, -1));
            }
            LuaDLL.lua_setfield(l, LuaDLL.LUA_REGISTRYINDEX, "slua.newindex");
            LuaDLL.lua_setfield(l, LuaDLL.LUA_REGISTRYINDEX, "slua.index");

            // The metatable of objects whose types are not registered.
            LuaDLL.lua_newtable(l);
            LuaDLL.lua_newtable(l);
            LuaDLL.lua_newtable(l);
            createTypeMetatable(l, null, typeof(object));
        }

        #endregion

        #region registration

        static void pushPath(IntPtr l, string path)
        {
            LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, 2); // LUA_RIDX_GLOBALS
            foreach (string part in path.Split('.'))
            {
                LuaDLL.lua_rawgetfield(l, -1, part);
                if (!LuaDLL.lua_istable(l, -1))
                {
                    LuaDLL.lua_pop(l, 1);
                    LuaDLL.lua_newtable(l);
                    LuaDLL.lua_pushvalue(l, -1);
                    LuaDLL.lua_rawsetfield(l, -3, part);
                }
                LuaDLL.lua_remove(l, -2);
            }
        }

        /// <summary>
        /// Pushes the class table at the dotted global path, its static metatable and its instance
        /// metatable; createTypeMetatable finishes them and pops all three.
        /// </summary>
        public static void getTypeTable(IntPtr l, string name)
        {
            pushPath(l, name);
            LuaDLL.lua_newtable(l);
            LuaDLL.lua_newtable(l);
        }

        /// <summary>
        /// Pushes the table at the dotted global path for addMember(l, value, name); the caller pops it.
        /// </summary>
        public static void getEnumTable(IntPtr l, string name)
        {
            pushPath(l, name);
        }

        public static void addMember(IntPtr l, int value, string name)
        {
            LuaDLL.lua_pushinteger(l, value);
            LuaDLL.lua_rawsetfield(l, -2, name);
        }

        /// <summary>
        /// A method named X_s is the static X; any other is an instance method; op_X are operators.
        /// </summary>
        public static void addMember(IntPtr l, LuaCSFunction f)
        {
            string name = f.Method.Name;
            bool isStatic = name.EndsWith("_s");
            if (isStatic)
            {
                name = name.Substring(0, name.Length - 2);
            }
            string op;
            if (Operators.TryGetValue(name, out op))
            {
                name = op;
                isStatic = false;
            }
            LuaDLL.lua_pushcfunction(l, f);
            LuaDLL.lua_rawsetfield(l, isStatic ? -3 : -2, name);
        }

        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
        {
            LuaDLL.lua_createtable(l, 2, 0);
            if (get != null)
            {
                LuaDLL.lua_pushcfunction(l, get);
                LuaDLL.lua_rawseti(l, -2, 1);
            }
            if (set != null)
            {
                LuaDLL.lua_pushcfunction(l, set);
                LuaDLL.lua_rawseti(l, -2, 2);
            }
            LuaDLL.lua_rawsetfield(l, instance ? -2 : -3, name);
        }

        public static void createTypeMetatable(IntPtr l, Type self)
        {
            createTypeMetatable(l, null, self, null);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
        {
            createTypeMetatable(l, con, self, null);
        }

        /// <summary>
        /// Finishes the three tables of getTypeTable and pops them. The base types are the given
        /// parent (if any) followed by the C# base classes of the type.
        /// </summary>
        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
        {
            List<string> bases = new List<string>();
            if (parent != null)
            {
                bases.Add(parent.FullName);
            }
            for (Type t = parent ?? self.BaseType; t != null; t = t.BaseType)
            {
                if (!bases.Contains(t.FullName))
                {
                    bases.Add(t.FullName);
                }
            }
            if (self == typeof(object))
            {
                bases.Clear();
            }
            else if (!bases.Contains(ObjectType))
            {
                bases.Add(ObjectType);
            }

            for (int which = 0; which < 2; which++)
            {
                int mt = which == 0 ? -2 : -1; // static, instance
                LuaDLL.lua_createtable(l, bases.Count, 0);
                for (int i = 0; i < bases.Count; i++)
                {
                    LuaDLL.lua_pushstring(l, bases[i]);
                    LuaDLL.lua_rawseti(l, -2, i + 1);
                }
                LuaDLL.lua_rawsetfield(l, mt - 1, "__bases");
                LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, "slua.index");
                LuaDLL.lua_rawsetfield(l, mt - 1, "__index");
                LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, "slua.newindex");
                LuaDLL.lua_rawsetfield(l, mt - 1, "__newindex");
                LuaDLL.lua_pushstring(l, self.FullName);
                LuaDLL.lua_rawsetfield(l, mt - 1, "__name");
            }
            LuaDLL.lua_pushboolean(l, true);
            LuaDLL.lua_rawsetfield(l, -3, "__static");
            if (con != null)
            {
                LuaDLL.lua_pushcfunction(l, con);
                LuaDLL.lua_rawsetfield(l, -3, "__call");
            }
            LuaDLL.lua_pushboolean(l, true);
            LuaDLL.lua_rawsetfield(l, -2, "__slua");
            if (!isValueType(self))
            {
                // Value types cross as tables, never userdata: without __gc Lua does not finalize each one.
                LuaDLL.lua_pushcfunction(l, GcFunction);
                LuaDLL.lua_rawsetfield(l, -2, "__gc");
            }
            LuaDLL.lua_pushcfunction(l, ToStringFunction);
            LuaDLL.lua_rawsetfield(l, -2, "__tostring");

            LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, TypesKey);
            LuaDLL.lua_pushvalue(l, -2);
            LuaDLL.lua_rawsetfield(l, -2, self.FullName);
            LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, StaticTypesKey);
            LuaDLL.lua_pushvalue(l, -4);
            LuaDLL.lua_rawsetfield(l, -2, self.FullName);
            LuaDLL.lua_pop(l, 2);

            LuaDLL.lua_pushvalue(l, -2);
            LuaDLL.lua_setmetatable(l, -4);
            LuaDLL.lua_pop(l, 3);
        }

        #endregion

        #region object cache

        sealed class ByReference : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        static readonly List<object> _Objects = new List<object>();
        static readonly List<int> _Counts = new List<int>();
        static readonly Stack<int> _Free = new Stack<int>();
        static readonly Dictionary<object, int> _Index = new Dictionary<object, int>(new ByReference());

        // Lua runs on one thread per state, but tests may run states on several threads at once.
        static readonly object _Lock = new object();

        static int cacheObject(object o)
        {
            int i;
            bool shared = !o.GetType().IsValueType;
            if (shared && _Index.TryGetValue(o, out i))
            {
                return i;
            }
            if (_Free.Count > 0)
            {
                i = _Free.Pop();
                _Objects[i] = o;
                _Counts[i] = 0;
            }
            else
            {
                i = _Objects.Count;
                _Objects.Add(o);
                _Counts.Add(0);
            }
            if (shared)
            {
                _Index[o] = i;
            }
            return i;
        }

        static void releaseObject(int i)
        {
            lock (_Lock)
            {
                if (i < 0 || i >= _Counts.Count || --_Counts[i] > 0)
                {
                    return;
                }
                object o = _Objects[i];
                if (o != null && !o.GetType().IsValueType)
                {
                    _Index.Remove(o);
                }
                _Objects[i] = null;
                _Free.Push(i);
            }
        }

        static object cachedObject(int i)
        {
            lock (_Lock)
            {
                return i >= 0 && i < _Objects.Count ? _Objects[i] : null;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int gc(IntPtr l)
        {
            if (LuaDLL.lua_type(l, 1) == (int)LuaTypes.LUA_TUSERDATA)
            {
                releaseObject(Marshal.ReadInt32(LuaDLL.lua_touserdata(l, 1)));
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int toString(IntPtr l)
        {
            object o = toObject(l, 1);
            LuaDLL.lua_pushstring(l, o is LuaTable ? "table" : o == null ? "null" : o.ToString());
            return 1;
        }

        /// <summary>
        /// Pushes the instance metatable of the nearest registered type of t (System.Object at worst).
        /// </summary>
        static void pushTypeMetatable(IntPtr l, Type t)
        {
            LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, TypesKey);
            for (; ; t = t.BaseType)
            {
                LuaDLL.lua_rawgetfield(l, -1, t == null ? ObjectType : t.FullName);
                if (t == null || LuaDLL.lua_istable(l, -1))
                {
                    break;
                }
                LuaDLL.lua_pop(l, 1);
            }
            LuaDLL.lua_remove(l, -2);
        }

        /// <summary>
        /// Pushes a C# object as userdata; the same object keeps the same userdata while Lua holds it.
        /// </summary>
        public static void pushObject(IntPtr l, object o)
        {
            if (o == null)
            {
                LuaDLL.lua_pushnil(l);
                return;
            }
            int i;
            lock (_Lock)
            {
                i = cacheObject(o);
                _Counts[i]++; // held across the allocations below, so a finalizer cannot free the slot
            }
            LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, UserdataKey);
            if (LuaDLL.lua_rawgeti(l, -1, i) == (int)LuaTypes.LUA_TUSERDATA)
            {
                LuaDLL.lua_remove(l, -2);
                releaseObject(i);
                return;
            }
            LuaDLL.lua_pop(l, 1);
            IntPtr p = LuaDLL.lua_newuserdatauv(l, new UIntPtr(4), 0);
            Marshal.WriteInt32(p, i);
            pushTypeMetatable(l, o.GetType());
            LuaDLL.lua_setmetatable(l, -2);
            LuaDLL.lua_pushvalue(l, -1);
            LuaDLL.lua_rawseti(l, -3, i);
            LuaDLL.lua_remove(l, -2);
        }

        /// <summary>
        /// The object of one of our userdata, or false with o null.
        /// </summary>
        static bool tryUserdata(IntPtr l, int p, out object o)
        {
            o = null;
            if (LuaDLL.lua_type(l, p) != (int)LuaTypes.LUA_TUSERDATA || LuaDLL.lua_getmetatable(l, p) == 0)
            {
                return false;
            }
            LuaDLL.lua_rawgetfield(l, -1, "__slua");
            bool ours = LuaDLL.lua_toboolean(l, -1) != 0;
            LuaDLL.lua_pop(l, 2);
            if (ours)
            {
                o = cachedObject(Marshal.ReadInt32(LuaDLL.lua_touserdata(l, p)));
            }
            return ours;
        }

        #endregion

        #region Lua to C#

        static string typeName(IntPtr l, int p)
        {
            switch ((LuaTypes)LuaDLL.lua_type(l, p))
            {
                case LuaTypes.LUA_TNONE: return "no value";
                case LuaTypes.LUA_TNIL: return "nil";
                case LuaTypes.LUA_TBOOLEAN: return "boolean";
                case LuaTypes.LUA_TNUMBER: return "number";
                case LuaTypes.LUA_TSTRING: return "string";
                case LuaTypes.LUA_TTABLE: return "table";
                case LuaTypes.LUA_TFUNCTION: return "function";
                case LuaTypes.LUA_TTHREAD: return "thread";
            }
            object o;
            return tryUserdata(l, p, out o) && o != null ? o.GetType().FullName : "userdata";
        }

        static Exception argError(IntPtr l, int p, string expected)
        {
            return new Exception(string.Format("arg {0} expect {1}, got {2}", p, expected, typeName(l, p)));
        }

        /// <summary>
        /// Any Lua value as C#: numbers as double, tables as LuaTable, functions as LuaFunction.
        /// </summary>
        public static object toObject(IntPtr l, int p)
        {
            switch ((LuaTypes)LuaDLL.lua_type(l, p))
            {
                case LuaTypes.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(l, p) != 0;
                case LuaTypes.LUA_TNUMBER: return LuaDLL.lua_tonumber(l, p);
                case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tostring(l, p);
                case LuaTypes.LUA_TTABLE:
                    LuaDLL.lua_pushvalue(l, p);
                    return new LuaTable(l, LuaDLL.luaL_ref(l));
                case LuaTypes.LUA_TFUNCTION:
                    LuaDLL.lua_pushvalue(l, p);
                    return new LuaFunction(l, LuaDLL.luaL_ref(l));
                case LuaTypes.LUA_TLIGHTUSERDATA: return LuaDLL.lua_touserdata(l, p);
                case LuaTypes.LUA_TUSERDATA:
                    object o;
                    return tryUserdata(l, p, out o) ? o : LuaDLL.lua_touserdata(l, p);
            }
            return null;
        }

        static float field(IntPtr l, int p, string name, int pos)
        {
            LuaDLL.lua_rawgetfield(l, p, name);
            if (LuaDLL.lua_type(l, -1) != (int)LuaTypes.LUA_TNUMBER)
            {
                LuaDLL.lua_pop(l, 1);
                LuaDLL.lua_rawgeti(l, p, pos);
            }
            float v = (float)LuaDLL.lua_tonumber(l, -1);
            LuaDLL.lua_pop(l, 1);
            return v;
        }

        static bool isValueType(Type t)
        {
            return Array.IndexOf(ValueTypes, t) >= 0;
        }

        /// <summary>
        /// A Vector2/3/4, Quaternion or Color from a table of its fields (or of 1..n) or a userdata.
        /// </summary>
        static object toValue(IntPtr l, int p, Type t)
        {
            if (LuaDLL.lua_istable(l, p))
            {
                p = LuaDLL.lua_absindex(l, p);
                if (t == typeof(Vector2)) return new Vector2(field(l, p, "x", 1), field(l, p, "y", 2));
                if (t == typeof(Vector3)) return new Vector3(field(l, p, "x", 1), field(l, p, "y", 2), field(l, p, "z", 3));
                if (t == typeof(Vector4)) return new Vector4(field(l, p, "x", 1), field(l, p, "y", 2), field(l, p, "z", 3), field(l, p, "w", 4));
                if (t == typeof(Quaternion)) return new Quaternion(field(l, p, "x", 1), field(l, p, "y", 2), field(l, p, "z", 3), field(l, p, "w", 4));
                return new Color(field(l, p, "r", 1), field(l, p, "g", 2), field(l, p, "b", 3), field(l, p, "a", 4));
            }
            object o;
            if (tryUserdata(l, p, out o) && o != null && o.GetType() == t)
            {
                return o;
            }
            throw argError(l, p, t.Name);
        }

        static double checkNumber(IntPtr l, int p)
        {
            if (LuaDLL.lua_isnumber(l, p) == 0)
            {
                throw argError(l, p, "number");
            }
            return LuaDLL.lua_tonumber(l, p);
        }

        /// <summary>
        /// A Lua integer as it is, any other number (or numeric string) truncated.
        /// </summary>
        static long checkInteger(IntPtr l, int p)
        {
            return LuaDLL.lua_isinteger(l, p) != 0 ? LuaDLL.lua_tolong(l, p) : (long)checkNumber(l, p);
        }

        /// <summary>
        /// The value at p converted to t, or an exception naming what was expected.
        /// </summary>
        public static object checkVar(IntPtr l, int p, Type t)
        {
            LuaTypes lt = (LuaTypes)LuaDLL.lua_type(l, p);
            if (t == typeof(object))
            {
                return toObject(l, p);
            }
            if (lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TNONE)
            {
                if (t.IsValueType && Nullable.GetUnderlyingType(t) == null)
                {
                    throw argError(l, p, t.Name);
                }
                return null;
            }
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(string))
            {
                if (LuaDLL.lua_isstring(l, p) == 0)
                {
                    throw argError(l, p, "string");
                }
                return LuaDLL.lua_tostring(l, p);
            }
            if (t == typeof(bool))
            {
                if (lt != LuaTypes.LUA_TBOOLEAN)
                {
                    throw argError(l, p, "boolean");
                }
                return LuaDLL.lua_toboolean(l, p) != 0;
            }
            if (t.IsEnum)
            {
                if (LuaDLL.lua_isnumber(l, p) == 0)
                {
                    throw argError(l, p, t.Name);
                }
                return Enum.ToObject(t, LuaDLL.lua_tolong(l, p));
            }
            if (t.IsPrimitive)
            {
                if (t == typeof(long) || t == typeof(ulong) || t == typeof(int) || t == typeof(uint)
                    || t == typeof(short) || t == typeof(ushort) || t == typeof(byte) || t == typeof(sbyte))
                {
                    return Convert.ChangeType(checkInteger(l, p), t);
                }
                return Convert.ChangeType(checkNumber(l, p), t);
            }
            if (t == typeof(LuaTable))
            {
                if (lt != LuaTypes.LUA_TTABLE)
                {
                    throw argError(l, p, "table");
                }
                return toObject(l, p);
            }
            if (t == typeof(LuaFunction))
            {
                if (lt != LuaTypes.LUA_TFUNCTION)
                {
                    throw argError(l, p, "function");
                }
                return toObject(l, p);
            }
            if (isValueType(t))
            {
                return toValue(l, p, t);
            }
            if (t == typeof(byte[]) && lt == LuaTypes.LUA_TSTRING)
            {
                return LuaDLL.lua_tobytes(l, p);
            }
            if (t.IsArray && lt != LuaTypes.LUA_TUSERDATA)
            {
                // An array: a Lua table of its elements, or (a params array) the arguments from p on.
                Type e = t.GetElementType();
                int at = p > 0 ? p : LuaDLL.lua_gettop(l) + p + 1;
                bool table = lt == LuaTypes.LUA_TTABLE;
                int n = table ? (int)LuaDLL.lua_rawlen(l, at) : LuaDLL.lua_gettop(l) - at + 1;
                Array a = Array.CreateInstance(e, n);
                for (int i = 0; i < n; i++)
                {
                    if (table)
                    {
                        LuaDLL.lua_rawgeti(l, at, i + 1);
                        a.SetValue(checkVar(l, -1, e), i);
                        LuaDLL.lua_pop(l, 1);
                    }
                    else
                    {
                        a.SetValue(checkVar(l, at + i, e), i);
                    }
                }
                return a;
            }
            object o;
            if (tryUserdata(l, p, out o) && (o == null || t.IsInstanceOfType(o)))
            {
                return o;
            }
            throw argError(l, p, t.Name);
        }

        public static bool checkType(IntPtr l, int p, out int v) { v = (int)checkInteger(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out long v) { v = checkInteger(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out float v) { v = (float)checkNumber(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out double v) { v = checkNumber(l, p); return true; }

        public static bool checkType(IntPtr l, int p, out bool v) { v = (bool)checkVar(l, p, typeof(bool)); return true; }
        public static bool checkType(IntPtr l, int p, out string v) { v = (string)checkVar(l, p, typeof(string)); return true; }
        public static bool checkType(IntPtr l, int p, out LuaTable v) { v = (LuaTable)checkVar(l, p, typeof(LuaTable)); return true; }
        public static bool checkType(IntPtr l, int p, out LuaFunction v) { v = (LuaFunction)checkVar(l, p, typeof(LuaFunction)); return true; }
        public static bool checkType(IntPtr l, int p, out Vector2 v) { v = (Vector2)toValue(l, p, typeof(Vector2)); return true; }
        public static bool checkType(IntPtr l, int p, out Vector3 v) { v = (Vector3)toValue(l, p, typeof(Vector3)); return true; }
        public static bool checkType(IntPtr l, int p, out Vector4 v) { v = (Vector4)toValue(l, p, typeof(Vector4)); return true; }
        public static bool checkType(IntPtr l, int p, out Quaternion v) { v = (Quaternion)toValue(l, p, typeof(Quaternion)); return true; }
        public static bool checkType(IntPtr l, int p, out Color v) { v = (Color)toValue(l, p, typeof(Color)); return true; }

        public static bool checkType<T>(IntPtr l, int p, out T v)
        {
            v = (T)checkVar(l, p, typeof(T));
            return true;
        }

        public static bool checkEnum<T>(IntPtr l, int p, out T v) where T : struct
        {
            v = (T)checkVar(l, p, typeof(T));
            return true;
        }

        /// <summary>
        /// The object a method is called on (index 1; Lua calls instance members with a colon).
        /// </summary>
        public static object checkSelf(IntPtr l)
        {
            object o;
            if (tryUserdata(l, 1, out o) && o != null)
            {
                return o;
            }
            Type t = LuaDLL.lua_istable(l, 1) ? tableValueType(l, 1) : null;
            if (t != null)
            {
                return toValue(l, 1, t);
            }
            throw argError(l, 1, "self");
        }

        /// <summary>
        /// The value type whose metatable the table at p carries, or null for a plain table.
        /// </summary>
        static Type tableValueType(IntPtr l, int p)
        {
            if (LuaDLL.lua_getmetatable(l, p) == 0)
            {
                return null;
            }
            LuaDLL.lua_rawgetfield(l, -1, "__name");
            string name = LuaDLL.lua_tostring(l, -1);
            LuaDLL.lua_pop(l, 2);
            return Array.Find(ValueTypes, t => t.FullName == name);
        }

        static bool matchType(IntPtr l, int p, Type t)
        {
            switch ((LuaTypes)LuaDLL.lua_type(l, p))
            {
                case LuaTypes.LUA_TNIL:
                case LuaTypes.LUA_TNONE: return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
                case LuaTypes.LUA_TBOOLEAN: return t == typeof(bool) || t == typeof(object);
                case LuaTypes.LUA_TNUMBER: return (t.IsPrimitive && t != typeof(bool)) || t.IsEnum || t == typeof(object);
                case LuaTypes.LUA_TSTRING: return t == typeof(string) || t == typeof(byte[]) || t == typeof(object);
                case LuaTypes.LUA_TTABLE: return t == typeof(LuaTable) || (isValueType(t) && (tableValueType(l, p) ?? t) == t) || t == typeof(object);
                case LuaTypes.LUA_TFUNCTION: return t == typeof(LuaFunction) || t == typeof(object);
            }
            object o;
            return tryUserdata(l, p, out o) && (o == null || t.IsInstanceOfType(o));
        }

        /// <summary>
        /// True when the total arguments from index from on match the types one by one.
        /// </summary>
        public static bool matchType(IntPtr l, int total, int from, params Type[] types)
        {
            if (total - from + 1 != types.Length)
            {
                return false;
            }
            for (int i = 0; i < types.Length; i++)
            {
                if (!matchType(l, from + i, types[i]))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region C# to Lua

        public static void pushValue(IntPtr l, bool v) { LuaDLL.lua_pushboolean(l, v); }
        public static void pushValue(IntPtr l, int v) { LuaDLL.lua_pushinteger(l, (long)v); }
        public static void pushValue(IntPtr l, long v) { LuaDLL.lua_pushinteger(l, v); }
        public static void pushValue(IntPtr l, ulong v) { LuaDLL.lua_pushnumber(l, v); }
        public static void pushValue(IntPtr l, float v) { LuaDLL.lua_pushnumber(l, v); }
        public static void pushValue(IntPtr l, double v) { LuaDLL.lua_pushnumber(l, v); }
        public static void pushValue(IntPtr l, string v) { LuaDLL.lua_pushstring(l, v); }

        public static void pushValue(IntPtr l, string[] v)
        {
            if (v == null)
            {
                LuaDLL.lua_pushnil(l);
                return;
            }
            LuaDLL.lua_createtable(l, v.Length, 0);
            for (int i = 0; i < v.Length; i++)
            {
                LuaDLL.lua_pushstring(l, v[i]);
                LuaDLL.lua_rawseti(l, -2, i + 1);
            }
        }

        static readonly string[] XY = { "x", "y" }, XYZ = { "x", "y", "z" }, XYZW = { "x", "y", "z", "w" }, RGBA = { "r", "g", "b", "a" };

        static void pushFields(IntPtr l, Type t, string[] names, params float[] values)
        {
            LuaDLL.lua_createtable(l, 0, values.Length);
            for (int i = 0; i < values.Length; i++)
            {
                LuaDLL.lua_pushnumber(l, values[i]);
                LuaDLL.lua_rawsetfield(l, -2, names[i]);
            }
            LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, TypesKey);
            LuaDLL.lua_rawgetfield(l, -1, t.FullName);
            LuaDLL.lua_remove(l, -2);
            if (LuaDLL.lua_istable(l, -1))
            {
                LuaDLL.lua_setmetatable(l, -2);
            }
            else
            {
                LuaDLL.lua_pop(l, 1);
            }
        }

        public static void pushValue(IntPtr l, Vector2 v) { pushFields(l, typeof(Vector2), XY, v.x, v.y); }
        public static void pushValue(IntPtr l, Vector3 v) { pushFields(l, typeof(Vector3), XYZ, v.x, v.y, v.z); }
        public static void pushValue(IntPtr l, Vector4 v) { pushFields(l, typeof(Vector4), XYZW, v.x, v.y, v.z, v.w); }
        public static void pushValue(IntPtr l, Quaternion v) { pushFields(l, typeof(Quaternion), XYZW, v.x, v.y, v.z, v.w); }
        public static void pushValue(IntPtr l, Color v) { pushFields(l, typeof(Color), RGBA, v.r, v.g, v.b, v.a); }

        public static void pushValue(IntPtr l, object o) { pushVar(l, o); }

        // Without it an engine object would take the bool overload (its implicit conversion); a destroyed one pushes nil.
        public static void pushValue(IntPtr l, UnityEngine.Object o) { pushVar(l, o == null ? null : o); }

        public static void pushEnum(IntPtr l, int e) { LuaDLL.lua_pushinteger(l, (long)e); }

        /// <summary>
        /// Any C# value: primitives as Lua values, enums as integers, byte[] as a string, LuaTable and
        /// LuaFunction as themselves, anything else as userdata.
        /// </summary>
        public static void pushVar(IntPtr l, object o)
        {
            if (o == null)
            {
                LuaDLL.lua_pushnil(l);
                return;
            }
            Type t = o.GetType();
            if (t.IsEnum)
            {
                LuaDLL.lua_pushinteger(l, Convert.ToInt64(o));
            }
            else if (o is bool)
            {
                LuaDLL.lua_pushboolean(l, (bool)o);
            }
            else if (o is string)
            {
                LuaDLL.lua_pushstring(l, (string)o);
            }
            else if (o is int || o is long || o is short || o is byte || o is sbyte || o is ushort || o is uint || o is char)
            {
                LuaDLL.lua_pushinteger(l, Convert.ToInt64(o));
            }
            else if (o is IntPtr)
            {
                LuaDLL.lua_pushlightuserdata(l, (IntPtr)o);
            }
            else if (t.IsPrimitive || o is decimal)
            {
                LuaDLL.lua_pushnumber(l, Convert.ToDouble(o));
            }
            else if (o is byte[])
            {
                LuaDLL.lua_pushbytes(l, (byte[])o);
            }
            else if (o is string[])
            {
                pushValue(l, (string[])o);
            }
            else if (o is LuaVar)
            {
                ((LuaVar)o).push(l);
            }
            else if (o is Vector2) pushValue(l, (Vector2)o);
            else if (o is Vector3) pushValue(l, (Vector3)o);
            else if (o is Vector4) pushValue(l, (Vector4)o);
            else if (o is Quaternion) pushValue(l, (Quaternion)o);
            else if (o is Color) pushValue(l, (Color)o);
            else
            {
                pushObject(l, o);
            }
        }

        #endregion
    }
}
