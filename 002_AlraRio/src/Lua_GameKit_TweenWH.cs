/*
 * Exposes GameKit.TweenWH to Lua through a static Add with two overloads and a read/write value
 * property of type Vector2. Add_s selects the overload by argument count and types, and the
 * metatable's base is Tween, not TweenVec1.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GameKit_TweenWH : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The four-argument form takes two separate floats after the GameObject and the first
			// float. A call with a Vector2 in slot 3 and argc 3 misses this branch and matches the
			// next.
			if(matchType(l,argc,1,typeof(UnityEngine.GameObject),typeof(System.Single),typeof(System.Single),typeof(System.Single)))
			{
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				System.Single a3;
				checkType(l,3,out a3);
				System.Single a4;
				checkType(l,4,out a4);
				var ret=GameKit.TweenWH.Add(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.GameObject),typeof(System.Single),typeof(UnityEngine.Vector2)))
			{
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				UnityEngine.Vector2 a3;
				checkType(l,3,out a3);
				var ret=GameKit.TweenWH.Add(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			// Any other shape ends here as a Lua error, for example three floats after the
			// GameObject.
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
	static public int get_value(IntPtr l)
	{
		try
		{
			GameKit.TweenWH self=(GameKit.TweenWH)checkSelf(l);
			pushValue(l,self.value);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_value(IntPtr l)
	{
		try
		{
			GameKit.TweenWH self=(GameKit.TweenWH)checkSelf(l);
			// Here value is a Vector2, so the Lua caller must supply something checkType can
			// convert to a Vector2.
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			self.value=v;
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
		getTypeTable(l,"GameKit.TweenWH");
		addMember(l,Add_s);
		addMember(l,"value",get_value,set_value,true);
		createTypeMetatable(l,null, typeof(GameKit.TweenWH),typeof(Tween));
	}
}
