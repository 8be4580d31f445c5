/*
 * Binds the single float property valueF of UIWidgetContainer. The getter pushes it from the
 * instance in slot 1, and the setter assigns a float read from slot 2.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIWidgetContainer : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_valueF(IntPtr l)
	{
		try
		{
			UIWidgetContainer self=(UIWidgetContainer)checkSelf(l);
			pushValue(l,self.valueF);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_valueF(IntPtr l)
	{
		try
		{
			UIWidgetContainer self=(UIWidgetContainer)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.valueF=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UIWidgetContainer");
		addMember(l,"valueF",get_valueF,set_valueF,true);
		// MonoBehaviour is named as the parent here, and UIProgressBar's binding names
		// UIWidgetContainer as its parent, which forms a chain for member lookup.
		createTypeMetatable(l,null, typeof(UIWidgetContainer),typeof(UnityEngine.MonoBehaviour));
	}
}
