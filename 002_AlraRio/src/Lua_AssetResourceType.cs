/*
 * Publishes every AssetResourceType member to Lua as a name mapped to its integer value, so
 * scripts can pass these numbers to wrappers that read the enum with checkEnum.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_AssetResourceType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"AssetResourceType");
		addMember(l,(int)AssetResourceType.Unknown,"Unknown");
		addMember(l,(int)AssetResourceType.Texture,"Texture");
		addMember(l,(int)AssetResourceType.UIGameObject,"UIGameObject");
		addMember(l,(int)AssetResourceType.GameObject,"GameObject");
		addMember(l,(int)AssetResourceType.Live2D,"Live2D");
		addMember(l,(int)AssetResourceType.TextAsset,"TextAsset");
		addMember(l,(int)AssetResourceType.Audio,"Audio");
		addMember(l,(int)AssetResourceType.FontTTF,"FontTTF");
		addMember(l,(int)AssetResourceType.AudioArchive,"AudioArchive");
		addMember(l,(int)AssetResourceType.LuaArchive,"LuaArchive");
		addMember(l,(int)AssetResourceType.MetaTable,"MetaTable");
		addMember(l,(int)AssetResourceType.ScriptObject,"ScriptObject");
		addMember(l,(int)AssetResourceType.Shader,"Shader");
		// getEnumTable left the enum table on the stack, and popping it keeps the stack balanced.
		LuaDLL.lua_pop(l, 1);
	}
}
