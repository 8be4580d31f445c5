/// <summary>
/// Publishes the AssetLocation enum to Lua as a table of member names and their integer values, so
/// scripts can use the names instead of raw numbers.
/// </summary>
public class Lua_AssetLocation : SLua.LuaObject
{
    static public void reg(System.IntPtr l)
    {
        SLua.LuaObject.getEnumTable(l,"AssetLocation");
        SLua.LuaObject.addMember(l,(int)AssetLocation.Server,"Server");
        SLua.LuaObject.addMember(l,(int)AssetLocation.StreamingAssets,"StreamingAssets");
        SLua.LuaObject.addMember(l,(int)AssetLocation.FileCached,"FileCached");
        SLua.LuaObject.addMember(l,(int)AssetLocation.FileCaching,"FileCaching");
        SLua.LuaObject.addMember(l,(int)AssetLocation.Apk,"Apk");
        SLua.LuaObject.addMember(l,(int)AssetLocation.LocalFile,"LocalFile");
        SLua.LuaObject.addMember(l,(int)AssetLocation.TempRecord,"TempRecord");
        // Pops the enum table pushed by getEnumTable, which keeps the Lua stack balanced.
        LuaInterface.LuaDLL.lua_pop(l,1);
    }
}
