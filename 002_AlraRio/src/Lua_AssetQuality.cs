/// <summary>
/// Publishes AssetQuality to Lua as name-to-integer pairs. These are the numbers that
/// AssetManager's quality properties and its NeedDownload and storage-name bindings read.
/// </summary>
public class Lua_AssetQuality : SLua.LuaObject
{
    static public void reg(System.IntPtr l)
    {
        SLua.LuaObject.getEnumTable(l,"AssetQuality");
        SLua.LuaObject.addMember(l,(int)AssetQuality.AQ_NONE,"AQ_NONE");
        SLua.LuaObject.addMember(l,(int)AssetQuality.AQ_High,"AQ_High");
        SLua.LuaObject.addMember(l,(int)AssetQuality.AQ_Normal,"AQ_Normal");
        SLua.LuaObject.addMember(l,(int)AssetQuality.AQ_Low,"AQ_Low");
        SLua.LuaObject.addMember(l,(int)AssetQuality.AQ_UI,"AQ_UI");
        LuaInterface.LuaDLL.lua_pop(l,1);
    }
}
