// Stand-in for SLua (LuaInterface.LuaDLL): the Lua 5.4 C API through libslua.so, with the 5.1-era names the game uses.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    /// <summary>
    /// A C# function Lua can call. It must not raise a Lua error itself: luaL_error marks the error
    /// and the native trampoline raises it once the function has returned.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    /// <summary>
    /// Marks methods handed to native code (needed by AOT runtimes; informative here).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7,
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public class LuaDLL
    {
        const string LUADLL = "slua";

        public const int LUA_REGISTRYINDEX = -1001000;
        public const int LUA_RIDX_MAINTHREAD = 1;
        public const int LUA_MULTRET = -1;

        // Every delegate handed to native code stays here, one per method and target, so its thunk
        // lives as long as the process and a method group converted on each call costs nothing.
        struct DelegateKey : IEquatable<DelegateKey>
        {
            public System.Reflection.MethodInfo Method;
            public object Target;

            public bool Equals(DelegateKey other)
            {
                return Method == other.Method && ReferenceEquals(Target, other.Target);
            }

            public override int GetHashCode()
            {
                return Method.GetHashCode() ^ System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(Target);
            }
        }

        static readonly Dictionary<DelegateKey, KeyValuePair<LuaCSFunction, IntPtr>> _Thunks =
            new Dictionary<DelegateKey, KeyValuePair<LuaCSFunction, IntPtr>>();

        public static IntPtr FunctionPointer(LuaCSFunction f)
        {
            var key = new DelegateKey { Method = f.Method, Target = f.Target };
            KeyValuePair<LuaCSFunction, IntPtr> thunk;
            lock (_Thunks)
            {
                if (!_Thunks.TryGetValue(key, out thunk))
                {
                    thunk = new KeyValuePair<LuaCSFunction, IntPtr>(f, Marshal.GetFunctionPointerForDelegate(f));
                    _Thunks.Add(key, thunk);
                }
            }
            return thunk.Value;
        }

        // State
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr luaL_newstate();
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_openlibs(IntPtr l);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_close(IntPtr l);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_tothread(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gc(IntPtr l, LuaGCOptions what, int data);

        // Stack
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gettop(IntPtr l);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_settop(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushvalue(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rotate(IntPtr l, int idx, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_absindex(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_checkstack(IntPtr l, int n);

        public static void lua_pop(IntPtr l, int n) { lua_settop(l, -n - 1); }
        public static void lua_insert(IntPtr l, int idx) { lua_rotate(l, idx, 1); }
        public static void lua_remove(IntPtr l, int idx) { lua_rotate(l, idx, -1); lua_pop(l, 1); }
        public static int lua_upvalueindex(int i) { return LUA_REGISTRYINDEX - i; }

        // Reading
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_type(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_isnumber(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_isstring(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_isinteger(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern double lua_tonumberx(IntPtr l, int idx, IntPtr isnum);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern long lua_tointegerx(IntPtr l, int idx, IntPtr isnum);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_toboolean(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_tolstring(IntPtr l, int idx, out UIntPtr len);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_touserdata(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern UIntPtr lua_rawlen(IntPtr l, int idx);
        public static bool lua_isfunction(IntPtr l, int idx) { return lua_type(l, idx) == (int)LuaTypes.LUA_TFUNCTION; }
        public static bool lua_istable(IntPtr l, int idx) { return lua_type(l, idx) == (int)LuaTypes.LUA_TTABLE; }
        public static double lua_tonumber(IntPtr l, int idx) { return lua_tonumberx(l, idx, IntPtr.Zero); }
        /// <summary>
        /// This narrows the 64-bit value to int, unlike the C lua_tointeger of Lua 5.4, which
        /// returns the whole lua_Integer. For example, 4294967301 (2^32 + 5) comes back as 5.
        /// lua_tolong keeps all 64 bits.
        /// </summary>
        public static int lua_tointeger(IntPtr l, int idx) { return (int)lua_tointegerx(l, idx, IntPtr.Zero); }
        public static long lua_tolong(IntPtr l, int idx) { return lua_tointegerx(l, idx, IntPtr.Zero); }

        public static byte[] lua_tobytes(IntPtr l, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(l, idx, out len);
            if (p == IntPtr.Zero)
            {
                return null;
            }
            byte[] bytes = new byte[(int)len.ToUInt32()];
            Marshal.Copy(p, bytes, 0, bytes.Length);
            return bytes;
        }

        public static string lua_tostring(IntPtr l, int idx)
        {
            byte[] bytes = lua_tobytes(l, idx);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        // Pushing
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnil(IntPtr l);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnumber(IntPtr l, double n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushinteger(IntPtr l, long n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr lua_pushlstring(IntPtr l, byte[] s, UIntPtr len);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern void lua_pushboolean(IntPtr l, int b);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushlightuserdata(IntPtr l, IntPtr p);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern void slua_pushcclosure(IntPtr l, IntPtr f, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        static extern void slua_raise();

        public static void lua_pushinteger(IntPtr l, int n) { lua_pushinteger(l, (long)n); }
        public static void lua_pushboolean(IntPtr l, bool b) { lua_pushboolean(l, b ? 1 : 0); }

        public static void lua_pushbytes(IntPtr l, byte[] s)
        {
            lua_pushlstring(l, s, new UIntPtr((uint)s.Length));
        }

        public static void lua_pushstring(IntPtr l, string s)
        {
            if (s == null)
            {
                lua_pushnil(l);
                return;
            }
            lua_pushbytes(l, Encoding.UTF8.GetBytes(s));
        }

        /// <summary>
        /// The function's own upvalues keep indices 1..n (the trampoline keeps its pointer after them).
        /// </summary>
        public static void lua_pushcclosure(IntPtr l, LuaCSFunction f, int n)
        {
            slua_pushcclosure(l, FunctionPointer(f), n);
        }

        public static void lua_pushcfunction(IntPtr l, LuaCSFunction f)
        {
            slua_pushcclosure(l, FunctionPointer(f), 0);
        }

        // Tables
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_createtable(IntPtr l, int narr, int nrec);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_setglobal(IntPtr l, string name);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getfield(IntPtr l, int idx, string k);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_setfield(IntPtr l, int idx, string k);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawget(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawset(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawgeti(IntPtr l, int idx, long n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawseti(IntPtr l, int idx, long n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_next(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getmetatable(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_setmetatable(IntPtr l, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_newuserdatauv(IntPtr l, UIntPtr size, int nuvalue);
        /// <summary>Protected t[k] (t at idx, k on top, replaced by the value); 0 or an error code with the message.</summary>
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int slua_pgettable(IntPtr l, int idx);
        /// <summary>Protected t[k] = v (t at idx, k and v on top, both popped); 0 or an error code with the message.</summary>
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int slua_psettable(IntPtr l, int idx);

        public static void lua_newtable(IntPtr l) { lua_createtable(l, 0, 0); }
        public static void lua_rawgetfield(IntPtr l, int idx, string k)
        {
            idx = lua_absindex(l, idx);
            lua_pushstring(l, k);
            lua_rawget(l, idx);
        }
        public static void lua_rawsetfield(IntPtr l, int idx, string k)
        {
            idx = lua_absindex(l, idx);
            lua_pushstring(l, k);
            lua_insert(l, -2);
            lua_rawset(l, idx);
        }

        // References
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_ref(IntPtr l, int t);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_unref(IntPtr l, int t, int r);

        public static int luaL_ref(IntPtr l) { return luaL_ref(l, LUA_REGISTRYINDEX); }
        public static void lua_getref(IntPtr l, int r) { lua_rawgeti(l, LUA_REGISTRYINDEX, r); }
        public static void lua_unref(IntPtr l, int r) { luaL_unref(l, LUA_REGISTRYINDEX, r); }

        // Calls and chunks
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_pcallk(IntPtr l, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_loadbufferx(IntPtr l, byte[] buff, UIntPtr size, string name, string mode);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_traceback(IntPtr l, IntPtr l1, string msg, int level);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_where(IntPtr l, int level);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_concat(IntPtr l, int n);

        public static int lua_pcall(IntPtr l, int nargs, int nresults, int errfunc)
        {
            return lua_pcallk(l, nargs, nresults, errfunc, IntPtr.Zero, IntPtr.Zero);
        }

        public static int luaL_loadbuffer(IntPtr l, byte[] buff, string name)
        {
            return luaL_loadbufferx(l, buff, new UIntPtr((uint)buff.Length), name, null);
        }

        /// <summary>
        /// Leaves "where: message" on the stack and marks the error; the function calling this must
        /// return at once, and the trampoline raises the error in Lua. Always returns 0.
        /// </summary>
        public static int luaL_error(IntPtr l, string message)
        {
            luaL_where(l, 1);
            lua_pushstring(l, message);
            lua_concat(l, 2);
            slua_raise();
            return 0;
        }
    }
}
