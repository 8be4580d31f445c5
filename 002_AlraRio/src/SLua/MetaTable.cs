/*
 * Wraps a native meta table handle from the slua library and exposes it to Lua. DoNotToLua hides
 * the constructor, Destroy and LoadFromData from Lua, so scripts see only GetLuaValue. C# code
 * creates the handle, loads bytes into it and destroys it, and Destroy zeroes the field
 * afterwards.
 */
using System;
using System.Runtime.InteropServices;
using LuaInterface;
using Object = UnityEngine.Object;

namespace SLua
{
    [CustomLuaClass]
    public class MetaTable
    {
        const string SLUADLL = "slua";

        private IntPtr table;

        [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr MetaTable_Create();
        [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void MetaTable_Destroy(IntPtr table);
        [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool MetaTable_LoadFromData(IntPtr table, byte[] data, uint len);
        [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int MetaTable_GetLuaValue(IntPtr table, IntPtr luaState, int errorFuncStackPos);
        
        [DoNotToLua]
        public MetaTable()
        {
            this.table = MetaTable_Create();
        }

        [DoNotToLua]
        public void Destroy()
        {
            MetaTable_Destroy(this.table);
            this.table = IntPtr.Zero;
        }

        [DoNotToLua]
        public bool LoadFromData(byte[] data, uint len)
        {
            return MetaTable_LoadFromData(this.table, data, len);
        }

        /// <summary>
        /// Marked as a LuaCSFunction callback so native Lua can call it. It passes 0 as the
        /// error-handler position. As a Lua C function, the int it returns is read by Lua as the
        /// number of results left on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public int GetLuaValue(IntPtr luaState)
        {
            return MetaTable_GetLuaValue(this.table, luaState, 0);
        }
    }
}
