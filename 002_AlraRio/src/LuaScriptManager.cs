/*
 * Owns one LuaSvr and its main LuaState. Both are created by Init, which must run before DoFile or
 * DoString. DoFile gets a file's bytes through GetLuaBytes and runs them as a chunk named after
 * the file.
 */
using SLua;
using UnityEngine;

public class LuaScriptManager
{
    private LuaSvr m_LuaServer;
    private LuaState m_MainLuaState;

    public LuaSvr LuaServer
    {
        get
        {
            return this.m_LuaServer;
        }
    }

    public void Init()
    {
        this.m_LuaServer = new LuaSvr();
        this.m_MainLuaState = this.m_LuaServer.luaState;
    }

    public object DoFile(string fn)
    {
        byte[] fileBytes = this.DirectLoadFile(fn);
        if (fileBytes == null)
        {
            Debug.LogError(string.Format("Directly Load File: Can't find {0}", fn));
            return null;
        }

        object ret;
        // A missing file and a failed run both return null to the caller.
        if (this.m_MainLuaState.doBuffer(fileBytes, fn, out ret))
        {
            return ret;
        }

        return null;
    }

    public void DoString(string str)
    {
        this.m_MainLuaState.doString(str);
    }

    byte[] DirectLoadFile(string fn)
    {
        return GetLuaBytes(fn);
    }

    private byte[] InnerLoaderDelegate(string fn)
    {
        // Module names use dots, so "ui.main" becomes the path "ui/main".
        fn = fn.Replace('.', '/');
        return GetLuaBytes(fn);
    }

    byte[] GetLuaBytes(string fn)
    {
        return null;
    }
}
