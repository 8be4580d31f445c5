/*
 * Lets Lua create an AssetInfo and read its crc, len, loc and ver fields. Each field goes through
 * an instance getter that finds the object with checkSelf, and none of them has a setter. ToString
 * is also exposed, so scripts can get the object's text form.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_AssetInfo : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// The object is pushed as the single result, so a Lua call on the AssetInfo type
			// yields a fresh object.
			AssetInfo o=new AssetInfo();
			pushValue(l,o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ToString(IntPtr l)
	{
		try
		{
			AssetInfo self=(AssetInfo)checkSelf(l);
			var ret=self.ToString();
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
	static public int get_crc(IntPtr l)
	{
		try
		{
			AssetInfo self=(AssetInfo)checkSelf(l);
			pushValue(l,self.crc);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_len(IntPtr l)
	{
		try
		{
			AssetInfo self=(AssetInfo)checkSelf(l);
			pushValue(l,self.len);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_loc(IntPtr l)
	{
		try
		{
			AssetInfo self=(AssetInfo)checkSelf(l);
			pushValue(l,self.loc);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ver(IntPtr l)
	{
		try
		{
			AssetInfo self=(AssetInfo)checkSelf(l);
			pushValue(l,self.ver);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The true passed with each field marks an instance member, which matches getters that take
	/// self from index 1. The null setter means no field can be assigned from Lua through this
	/// binding.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"AssetInfo");
		addMember(l,ToString);
		addMember(l,"crc",get_crc,null,true);
		addMember(l,"len",get_len,null,true);
		addMember(l,"loc",get_loc,null,true);
		addMember(l,"ver",get_ver,null,true);
		createTypeMetatable(l,constructor, typeof(AssetInfo));
	}
}
