// Stand-in for SLua (SLua.LuaState, SLua.LuaSvr): a Lua 5.4 state with the standard libraries and the game's binders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using LuaInterface;
using UnityEngine;

namespace SLua
{
    public class LuaState : IDisposable
    {
        public delegate byte[] LoaderDelegate(string fn);

        /// <summary>
        /// Reads the chunk doFile runs; without one, doFile reads fn or fn + ".lua" from disk.
        /// </summary>
        public static LoaderDelegate loaderDelegate;

        /// <summary>
        /// The state of the latest LuaSvr.
        /// </summary>
        public static LuaState main;

        static readonly Dictionary<IntPtr, LuaState> _States = new Dictionary<IntPtr, LuaState>();

        public IntPtr L;

        public LuaState()
        {
            L = LuaDLL.luaL_newstate();
            LuaDLL.luaL_openlibs(L);
            LuaObject.init(L);
            lock (_States)
            {
                _States[L] = this;
            }
        }

        /// <summary>
        /// The state a Lua thread (the main one or a coroutine) belongs to.
        /// </summary>
        public static LuaState get(IntPtr l)
        {
            IntPtr main = mainThread(l);
            LuaState s;
            lock (_States)
            {
                _States.TryGetValue(main, out s);
            }
            return s;
        }

        internal static IntPtr mainThread(IntPtr l)
        {
            LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_MAINTHREAD);
            IntPtr main = LuaDLL.lua_tothread(l, -1);
            LuaDLL.lua_pop(l, 1);
            return main;
        }

        /// <summary>
        /// The message handler: the error with a traceback, also written to the log.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int errorReport(IntPtr l)
        {
            string message = LuaDLL.lua_tostring(l, 1) ?? LuaObject.toObject(l, 1)?.ToString() ?? "nil";
            LuaDLL.luaL_traceback(l, l, message, 1);
            Debug.LogError(LuaDLL.lua_tostring(l, -1));
            return 1;
        }

        /// <summary>
        /// The values above index from as C# (null for none, the value for one, object[] for more),
        /// popped.
        /// </summary>
        public object topObjects(int from)
        {
            int top = LuaDLL.lua_gettop(L);
            object result = null;
            if (top - from == 1)
            {
                result = LuaObject.toObject(L, top);
            }
            else if (top - from > 1)
            {
                object[] values = new object[top - from];
                for (int i = from + 1; i <= top; i++)
                {
                    values[i - from - 1] = LuaObject.toObject(L, i);
                }
                result = values;
            }
            LuaDLL.lua_settop(L, from);
            return result;
        }

        public bool doBuffer(byte[] bytes, string fn, out object ret)
        {
            LuaVar.releasePending(this);
            int top = LuaDLL.lua_gettop(L);
            LuaDLL.lua_pushcfunction(L, errorReport);
            if (LuaDLL.luaL_loadbuffer(L, bytes, "@" + fn) != 0)
            {
                Debug.LogError(LuaDLL.lua_tostring(L, -1));
                LuaDLL.lua_settop(L, top);
                ret = null;
                return false;
            }
            return pcall(top, 0, out ret);
        }

        /// <summary>
        /// Calls the function above errorReport (at top + 1) with the nargs values above it; an error
        /// was logged by errorReport and gives false. The stack is back at top either way.
        /// </summary>
        internal bool pcall(int top, int nargs, out object ret)
        {
            if (LuaDLL.lua_pcall(L, nargs, LuaDLL.LUA_MULTRET, top + 1) != 0)
            {
                LuaDLL.lua_settop(L, top);
                ret = null;
                return false;
            }
            LuaDLL.lua_remove(L, top + 1);
            ret = topObjects(top);
            return true;
        }

        public object doString(string str)
        {
            return doString(str, "chunk");
        }

        public object doString(string str, string chunkname)
        {
            object ret;
            doBuffer(System.Text.Encoding.UTF8.GetBytes(str), chunkname, out ret);
            return ret;
        }

        public object doFile(string fn)
        {
            byte[] bytes = loaderDelegate != null ? loaderDelegate(fn) : null;
            if (bytes == null && File.Exists(fn))
            {
                bytes = File.ReadAllBytes(fn);
            }
            if (bytes == null && File.Exists(fn + ".lua"))
            {
                bytes = File.ReadAllBytes(fn + ".lua");
            }
            if (bytes == null)
            {
                Debug.LogError("Can't find " + fn);
                return null;
            }
            object ret;
            doBuffer(bytes, fn, out ret);
            return ret;
        }

        /// <summary>
        /// The value at a dotted global path (null when a step is missing).
        /// </summary>
        public object this[string path]
        {
            get
            {
                LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, 2);
                foreach (string part in path.Split('.'))
                {
                    if (!LuaDLL.lua_istable(L, -1))
                    {
                        LuaDLL.lua_pop(L, 1);
                        return null;
                    }
                    LuaDLL.lua_pushstring(L, part);
                    if (LuaDLL.slua_pgettable(L, -2) != 0)
                    {
                        LuaDLL.lua_pop(L, 2);
                        return null;
                    }
                    LuaDLL.lua_remove(L, -2);
                }
                object o = LuaObject.toObject(L, -1);
                LuaDLL.lua_pop(L, 1);
                return o;
            }
        }

        public LuaTable getTable(string path)
        {
            return this[path] as LuaTable;
        }

        public void Dispose()
        {
            if (L != IntPtr.Zero)
            {
                lock (_States)
                {
                    _States.Remove(L);
                }
                LuaDLL.lua_close(L);
                L = IntPtr.Zero;
                if (main == this)
                {
                    main = null;
                }
            }
        }
    }

    /// <summary>
    /// Makes the state and runs every [LuaBinder(n)] class's static Bind(IntPtr) in order of n.
    /// </summary>
    public class LuaSvr
    {
        public LuaState luaState;

        public LuaSvr()
        {
            luaState = new LuaState();
            LuaState.main = luaState;
            var binders = new List<KeyValuePair<int, Type>>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type t in types)
                {
                    object[] attributes;
                    try
                    {
                        attributes = t.GetCustomAttributes(typeof(LuaBinderAttribute), false);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    foreach (LuaBinderAttribute binder in attributes)
                    {
                        binders.Add(new KeyValuePair<int, Type>(binder.order, t));
                    }
                }
            }
            foreach (var binder in binders.OrderBy(b => b.Key))
            {
                MethodInfo bind = binder.Value.GetMethod("Bind", BindingFlags.Public | BindingFlags.Static);
                if (bind != null)
                {
                    bind.Invoke(null, new object[] { luaState.L });
                }
            }
        }
    }
}
