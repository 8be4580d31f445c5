// Stand-in for SLua (SLua.LuaTable, SLua.LuaFunction): C# handles on Lua values held in the registry.
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

namespace SLua
{
    /// <summary>
    /// A registry reference. Dispose releases it; a finalizer only queues it, as Lua must be used
    /// from its own thread, and the queue is emptied on the next call into Lua from C#.
    /// </summary>
    public class LuaVar : IDisposable
    {
        static readonly List<KeyValuePair<LuaState, int>> _Pending = new List<KeyValuePair<LuaState, int>>();

        // The main thread of the state, so a value taken inside a coroutine still compares equal.
        public IntPtr L;
        protected int valueref;
        internal LuaState state;

        public int Ref
        {
            get { return valueref; }
        }

        protected LuaVar()
        {
        }

        internal LuaVar(IntPtr l, int r)
        {
            L = LuaState.mainThread(l);
            state = LuaState.get(L);
            valueref = r;
        }

        internal void push(IntPtr l)
        {
            LuaDLL.lua_getref(l, valueref);
        }

        /// <summary>
        /// Releases the references of this state that finalizers queued.
        /// </summary>
        internal static void releasePending(LuaState owner)
        {
            lock (_Pending)
            {
                for (int i = _Pending.Count - 1; i >= 0; i--)
                {
                    LuaState s = _Pending[i].Key;
                    if (s == owner || s == null || s.L == IntPtr.Zero)
                    {
                        if (s == owner && s.L != IntPtr.Zero)
                        {
                            LuaDLL.lua_unref(s.L, _Pending[i].Value);
                        }
                        _Pending.RemoveAt(i);
                    }
                }
            }
        }

        public void Dispose()
        {
            if (valueref > 0 && state != null && state.L != IntPtr.Zero)
            {
                LuaDLL.lua_unref(L, valueref);
            }
            valueref = 0;
            GC.SuppressFinalize(this);
        }

        ~LuaVar()
        {
            if (valueref > 0 && state != null)
            {
                lock (_Pending)
                {
                    _Pending.Add(new KeyValuePair<LuaState, int>(state, valueref));
                }
            }
        }
    }

    public class LuaFunction : LuaVar
    {
        public LuaFunction(IntPtr l, int r) : base(l, r)
        {
        }

        /// <summary>
        /// Calls the function in protected mode; an error is reported (logged) and gives null. The
        /// result is null, the single value, or object[] for several.
        /// </summary>
        public object call(params object[] args)
        {
            return invoke(null, false, args);
        }

        public object call()
        {
            return invoke(null, false, null);
        }

        /// <summary>
        /// The first argument, then the rest: an object[] given as the second argument is spread.
        /// </summary>
        public object call(object a1, params object[] rest)
        {
            return invoke(a1, true, rest);
        }

        object invoke(object first, bool hasFirst, object[] args)
        {
            releasePending(state);
            int top = LuaDLL.lua_gettop(L);
            int n = (hasFirst ? 1 : 0) + (args == null ? 0 : args.Length);
            LuaDLL.lua_checkstack(L, n + 4);
            LuaDLL.lua_pushcfunction(L, LuaState.errorReport);
            push(L);
            if (hasFirst)
            {
                LuaObject.pushVar(L, first);
            }
            for (int i = 0; args != null && i < args.Length; i++)
            {
                LuaObject.pushVar(L, args[i]);
            }
            object ret;
            state.pcall(top, n, out ret);
            return ret;
        }
    }

    public class LuaTable : LuaVar, IEnumerable<LuaTable.TablePair>
    {
        public struct TablePair
        {
            public object key;
            public object value;
        }

        public LuaTable(IntPtr l, int r) : base(l, r)
        {
        }

        public LuaTable(LuaState state)
        {
            LuaDLL.lua_newtable(state.L);
            L = state.L;
            this.state = state;
            valueref = LuaDLL.luaL_ref(state.L);
        }

        object get()
        {
            push(L);
            LuaDLL.lua_insert(L, -2);
            object o = null;
            if (LuaDLL.slua_pgettable(L, -2) == 0)
            {
                o = LuaObject.toObject(L, -1);
            }
            LuaDLL.lua_pop(L, 2);
            return o;
        }

        void set(object value)
        {
            push(L);
            LuaDLL.lua_insert(L, -2);
            LuaObject.pushVar(L, value);
            if (LuaDLL.slua_psettable(L, -3) != 0)
            {
                LuaDLL.lua_pop(L, 1);
            }
            LuaDLL.lua_pop(L, 1);
        }

        public object this[string key]
        {
            get { LuaDLL.lua_pushstring(L, key); return get(); }
            set { LuaDLL.lua_pushstring(L, key); set(value); }
        }

        public object this[int index]
        {
            get { LuaDLL.lua_pushinteger(L, (long)index); return get(); }
            set { LuaDLL.lua_pushinteger(L, (long)index); set(value); }
        }

        public int length()
        {
            push(L);
            int n = (int)LuaDLL.lua_rawlen(L, -1).ToUInt32();
            LuaDLL.lua_pop(L, 1);
            return n;
        }

        /// <summary>
        /// The pairs as they are when the loop starts (numbers come back as double).
        /// </summary>
        public IEnumerator<TablePair> GetEnumerator()
        {
            var pairs = new List<TablePair>();
            push(L);
            int t = LuaDLL.lua_gettop(L);
            LuaDLL.lua_pushnil(L);
            while (LuaDLL.lua_next(L, t) != 0)
            {
                pairs.Add(new TablePair { key = LuaObject.toObject(L, -2), value = LuaObject.toObject(L, -1) });
                LuaDLL.lua_pop(L, 1);
            }
            LuaDLL.lua_pop(L, 1);
            return pairs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
