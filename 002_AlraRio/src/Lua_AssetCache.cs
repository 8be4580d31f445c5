/*
 * Binds the static AssetCache API to Lua, one AssetCache method per wrapper, plus four static
 * properties. Each static wrapper reads its arguments by position from index 1, calls AssetCache
 * and pushes at most one result. Enums cross as integers through checkEnum and pushEnum. Exists
 * and GetFileSize accept two call shapes and pick one by argument types. ReadLocalFile is the one
 * instance wrapper, and ReadCacheFileToTable hands the raw Lua state to AssetCache. reg collects
 * all of these into the "AssetCache" type table.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_AssetCache : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// A Lua call on the type itself comes here, and the new AssetCache is pushed as the
			// single result.
			var ret=new AssetCache();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CheckDirectory_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// Static wrappers have no receiver, so the first Lua argument is parameter 1.
			var ret=AssetCache.CheckDirectory(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DeleteCacheFile_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			AssetCache.DeleteCacheFile(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DestroyAssetInfoTable_s(IntPtr l)
	{
		try
		{
			AssetQuality a1;
			// checkEnum turns the Lua value at index 1 into an AssetQuality. pushEnum elsewhere
			// goes the other way and hands enums back as their int value.
			checkEnum(l,1,out a1);
			AssetCache.DestroyAssetInfoTable(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Exists_s(IntPtr l)
	{
		try
		{
			// matchType uses argc, the number of values Lua passed, together with the listed types
			// to choose an overload. The two-argument form is tried first. Exists(name, quality)
			// lands in the first branch and Exists(name) in the second. Any other shape, such as a
			// call with three arguments, reaches the "No matched override" error.
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(System.String),typeof(AssetQuality)))
			{
				System.String a1;
				checkType(l,1,out a1);
				AssetQuality a2;
				checkEnum(l,2,out a2);
				var ret=AssetCache.Exists(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				var ret=AssetCache.Exists(a1);
				pushValue(l,ret);
				return 1;
			}
			// This is raised when neither shape matches, so no AssetCache method has run at this
			// point.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ForeachAssetInfo_s(IntPtr l)
	{
		try
		{
			AssetQuality a1;
			checkEnum(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			// The Lua function is passed through as an SLua.LuaFunction. When and how often it is
			// called is up to ForeachAssetInfo.
			AssetCache.ForeachAssetInfo(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAssetAssetNameByQuality_s(IntPtr l)
	{
		try
		{
			AssetQuality a1;
			checkEnum(l,1,out a1);
			var ret=AssetCache.GetAssetAssetNameByQuality(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAssetInfo_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=AssetCache.GetAssetInfo(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCurrentSetQuality_s(IntPtr l)
	{
		try
		{
			var ret=AssetCache.GetCurrentSetQuality();
			// The quality comes back to Lua as a plain integer, not a name.
			pushEnum(l,(int)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFileSizeByArray_s(IntPtr l)
	{
		try
		{
			SLua.LuaTable a1;
			checkType(l,1,out a1);
			AssetQuality a2;
			checkEnum(l,2,out a2);
			// The Lua table is handed over whole, and reading its entries is left to
			// GetFileSizeByArray.
			var ret=AssetCache.GetFileSizeByArray(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFileSize_s(IntPtr l)
	{
		try
		{
			// This uses the same dispatch as Exists: GetFileSize(name, quality) takes the first
			// branch and GetFileSize(name) the second.
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(System.String),typeof(AssetQuality)))
			{
				System.String a1;
				checkType(l,1,out a1);
				AssetQuality a2;
				checkEnum(l,2,out a2);
				var ret=AssetCache.GetFileSize(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				var ret=AssetCache.GetFileSize(a1);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLoc_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// The location of the named asset comes back to Lua as an integer enum value.
			var ret=AssetCache.GetLoc(a1);
			pushEnum(l,(int)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetQualityDir_s(IntPtr l)
	{
		try
		{
			AssetQuality a1;
			checkEnum(l,1,out a1);
			var ret=AssetCache.GetQualityDir(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetVersion_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=AssetCache.GetVersion(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitQualityTable_s(IntPtr l)
	{
		try
		{
			AssetQuality a1;
			checkEnum(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			AssetCache.InitQualityTable(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsUIBundle_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=AssetCache.IsUIBundle(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReadCacheFileToTable_s(IntPtr l)
	{
		try
		{
			// ReadCacheFileToTable reads its own arguments from the state and returns the count of
			// values it pushed. That count becomes this wrapper's result count. An exception still
			// ends up as a Lua error.
			return AssetCache.ReadCacheFileToTable(l);
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReadCacheFile_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=AssetCache.ReadCacheFile(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReadLocalFile(IntPtr l)
	{
		try
		{
			// This is the only wrapper here that needs an AssetCache instance. The object comes
			// from index 1 and the path from index 2.
			AssetCache self=(AssetCache)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.ReadLocalFile(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReadLocalFileBase64_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=AssetCache.ReadLocalFileBase64(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReadLocalFilePath_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=AssetCache.ReadLocalFilePath(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetAssetPath_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=AssetCache.ResetAssetPath(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SaveFile_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.WWW a2;
			// The second argument must be a UnityEngine.WWW object that Lua already holds, and it
			// is passed to SaveFile as is.
			checkType(l,2,out a2);
			AssetCache.SaveFile(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLoc_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			AssetLocation a2;
			// The location arrives as an AssetLocation enum value read by checkEnum from index 2.
			checkEnum(l,2,out a2);
			AssetCache.SetLoc(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WriteCacheFile_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			AssetCache.WriteCacheFile(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WriteTableToCacheFile_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			SLua.LuaTable a2;
			checkType(l,2,out a2);
			// The Lua table is passed through to WriteTableToCacheFile, which decides how it is
			// written.
			AssetCache.WriteTableToCacheFile(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AssetAssetName(IntPtr l)
	{
		try
		{
			// This is a plain value push with no receiver checked, because AssetAssetName is
			// static.
			pushValue(l,AssetCache.AssetAssetName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrentQuality(IntPtr l)
	{
		try
		{
			// The static property is read on each access, so Lua sees its value at the time of the
			// read rather than one taken at registration.
			pushEnum(l,(int)AssetCache.CurrentQuality);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurrentQuality(IntPtr l)
	{
		try
		{
			AssetQuality v;
			// The assigned value is read from index 2, the slot after the receiver of the
			// assignment. It replaces AssetCache.CurrentQuality for every caller.
			checkEnum(l,2,out v);
			AssetCache.CurrentQuality=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LastSelectedQuality(IntPtr l)
	{
		try
		{
			// This is pushed as an integer like CurrentQuality. reg gives it no setter, so it
			// cannot be assigned from Lua through this binding.
			pushEnum(l,(int)AssetCache.LastSelectedQuality);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UIAssetName(IntPtr l)
	{
		try
		{
			pushValue(l,AssetCache.UIAssetName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers every wrapper under the "AssetCache" table, and a wrapper not listed here cannot
	/// be reached from Lua. The named entries give a getter, a setter and a final false. That false
	/// matches getters that read static properties rather than calling checkSelf.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"AssetCache");
		addMember(l,CheckDirectory_s);
		addMember(l,DeleteCacheFile_s);
		addMember(l,DestroyAssetInfoTable_s);
		addMember(l,Exists_s);
		addMember(l,ForeachAssetInfo_s);
		addMember(l,GetAssetAssetNameByQuality_s);
		addMember(l,GetAssetInfo_s);
		addMember(l,GetCurrentSetQuality_s);
		addMember(l,GetFileSizeByArray_s);
		addMember(l,GetFileSize_s);
		addMember(l,GetLoc_s);
		addMember(l,GetQualityDir_s);
		addMember(l,GetVersion_s);
		addMember(l,InitQualityTable_s);
		addMember(l,IsUIBundle_s);
		addMember(l,ReadCacheFileToTable_s);
		addMember(l,ReadCacheFile_s);
		addMember(l,ReadLocalFile);
		addMember(l,ReadLocalFileBase64_s);
		addMember(l,ReadLocalFilePath_s);
		addMember(l,ResetAssetPath_s);
		addMember(l,SaveFile_s);
		addMember(l,SetLoc_s);
		addMember(l,WriteCacheFile_s);
		addMember(l,WriteTableToCacheFile_s);
		addMember(l,"AssetAssetName",get_AssetAssetName,null,false);
		// CurrentQuality is the only property here with a setter. The other three are registered
		// with null, so Lua gets no setter for them.
		addMember(l,"CurrentQuality",get_CurrentQuality,set_CurrentQuality,false);
		addMember(l,"LastSelectedQuality",get_LastSelectedQuality,null,false);
		addMember(l,"UIAssetName",get_UIAssetName,null,false);
		// Closes the registration with the constructor and the C# type, after all members are in
		// place.
		createTypeMetatable(l,constructor, typeof(AssetCache));
	}
}
