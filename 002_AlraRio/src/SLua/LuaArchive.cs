/*
 * Wraps a handle to a native Lua archive in the slua library. The constructor creates the handle
 * for a local path, LoadFromData feeds it bytes, and RunMainEntry or RunFile execute its code on a
 * Lua state. Destroy frees the handle and zeroes the field, so later calls pass IntPtr.Zero to the
 * native functions.
 */
using System;
using System.Runtime.InteropServices;
using LuaInterface;
using Object = UnityEngine.Object;

namespace SLua
{
    public class LuaArchive
    {
        const string SLUADLL = "slua";

        private IntPtr archive;

        [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr LuaArchive_Create(uint flags, string localPath);

        [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void LuaArchive_Destroy(IntPtr archive);
        [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LuaArchive_LoadFromData(IntPtr archive, byte[] data, uint len);
        [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LuaArchive_RunMainEntry(IntPtr archive, IntPtr luaState, int paramCount, int errorFuncStackPos);
        [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int LuaArchive_RunFile(IntPtr archive, IntPtr luaState, string key, int paramCount, int errorFuncStackPos, bool needImportFromArchive);

        public LuaArchive(string localPath)
        {
            this.archive = LuaArchive_Create(0, localPath);
        }

        public void Destroy()
        {
            LuaArchive_Destroy(this.archive);
            this.archive = IntPtr.Zero;
        }

        public bool LoadFromData(byte[] data)
        {
            // The length is taken from data, so data must not be null.
            return LuaArchive_LoadFromData(this.archive, data, (uint)data.Length);
        }

        /// <summary>
        /// Pushes errorReport and hands its stack index to the native runner as the message
        /// handler. Say 3 values are on the stack with paramCount 0: the handler sits at 4. On
        /// success the handler is removed, the results start at 4, and topObjects(3) collects
        /// everything above the old top. On failure the handler is removed, the message left on top
        /// is logged and popped, and null is returned.
        /// </summary>
        public object RunMainEntry(LuaState luaState, int paramCount = 0)
        {
            var L = luaState.L;
            LuaDLL.lua_pushcfunction(L, LuaState.errorReport);
            int errorFuncStackPos = LuaDLL.lua_gettop(L);

            if (LuaArchive_RunMainEntry(this.archive, L, paramCount, errorFuncStackPos))
            {
                LuaDLL.lua_remove(L, errorFuncStackPos);
                return luaState.topObjects(errorFuncStackPos - 1);
            }

            LuaDLL.lua_remove(L, errorFuncStackPos);
            var error = LuaDLL.lua_tostring(L, -1);
            UnityEngine.Debug.LogError(error);
            LuaDLL.lua_pop(L, 1);
            return null;
        }

        /// <summary>
        /// Unlike RunMainEntry, the caller passes the raw state pointer and the index of an error
        /// handler it has already pushed.
        /// </summary>
        public int RunFile(IntPtr luaState, string key, int paramCount, int errorFuncStackPos, bool needImportFromArchive = true)
        {
            return LuaArchive_RunFile(this.archive, luaState, key, paramCount, errorFuncStackPos, needImportFromArchive);
        }
    }
}
