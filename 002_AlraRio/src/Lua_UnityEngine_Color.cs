using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Color : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(System.Single),typeof(System.Single),typeof(System.Single),typeof(System.Single)))
			{
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				System.Single a3;
				checkType(l,4,out a3);
				System.Single a4;
				checkType(l,5,out a4);
				var ret=new UnityEngine.Color(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Single),typeof(System.Single),typeof(System.Single)))
			{
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				System.Single a3;
				checkType(l,4,out a3);
				var ret=new UnityEngine.Color(a1,a2,a3);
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
	static public int Equals(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(UnityEngine.Color)))
			{
				UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
				UnityEngine.Color a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Object)))
			{
				UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
				System.Object a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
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
	static public int GetHashCode(IntPtr l)
	{
		try
		{
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
			var ret=self.GetHashCode();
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
	static public int LerpUnclamped_s(IntPtr l)
	{
		try
		{
			UnityEngine.Color a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			var ret=UnityEngine.Color.LerpUnclamped(a1,a2,a3);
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
	static public int Lerp_s(IntPtr l)
	{
		try
		{
			UnityEngine.Color a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			var ret=UnityEngine.Color.Lerp(a1,a2,a3);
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
	static public int ToString(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(System.String)))
			{
				UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				var ret=self.ToString(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2))
			{
				UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
				var ret=self.ToString();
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
	static public int op_Addition(IntPtr l)
	{
		try
		{
			UnityEngine.Color a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
			var ret=a1+(a2);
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
	static public int op_Division(IntPtr l)
	{
		try
		{
			UnityEngine.Color a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			var ret=a1/(a2);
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
	static public int op_Equality(IntPtr l)
	{
		try
		{
			UnityEngine.Color a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
			var ret=a1==(a2);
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
	static public int op_Multiply(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(UnityEngine.Color),typeof(UnityEngine.Color)))
			{
				UnityEngine.Color a1;
				checkType(l,1,out a1);
				UnityEngine.Color a2;
				checkType(l,2,out a2);
				var ret=a1*(a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.Color),typeof(System.Single)))
			{
				UnityEngine.Color a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				var ret=a1*(a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.Single),typeof(UnityEngine.Color)))
			{
				System.Single a1;
				checkType(l,1,out a1);
				UnityEngine.Color a2;
				checkType(l,2,out a2);
				var ret=a1*(a2);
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
	static public int op_Subtraction(IntPtr l)
	{
		try
		{
			UnityEngine.Color a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
			var ret=a1-(a2);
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
	static public int get_black(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.black);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_blue(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.blue);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clear(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.clear);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cyan(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.cyan);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gray(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.gray);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_green(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.green);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_grey(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.grey);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_magenta(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.magenta);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_red(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.red);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_white(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.white);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_yellow(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.yellow);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_a(IntPtr l)
	{
		try
		{
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
			pushValue(l,self.a);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_b(IntPtr l)
	{
		try
		{
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
			pushValue(l,self.b);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_g(IntPtr l)
	{
		try
		{
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
			pushValue(l,self.g);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_r(IntPtr l)
	{
		try
		{
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
			pushValue(l,self.r);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Color");
		addMember(l,Equals);
		addMember(l,GetHashCode);
		addMember(l,LerpUnclamped_s);
		addMember(l,Lerp_s);
		addMember(l,ToString);
		addMember(l,op_Addition);
		addMember(l,op_Division);
		addMember(l,op_Equality);
		addMember(l,op_Multiply);
		addMember(l,op_Subtraction);
		addMember(l,"black",get_black,null,false);
		addMember(l,"blue",get_blue,null,false);
		addMember(l,"clear",get_clear,null,false);
		addMember(l,"cyan",get_cyan,null,false);
		addMember(l,"gray",get_gray,null,false);
		addMember(l,"green",get_green,null,false);
		addMember(l,"grey",get_grey,null,false);
		addMember(l,"magenta",get_magenta,null,false);
		addMember(l,"red",get_red,null,false);
		addMember(l,"white",get_white,null,false);
		addMember(l,"yellow",get_yellow,null,false);
		addMember(l,"a",get_a,null,true);
		addMember(l,"b",get_b,null,true);
		addMember(l,"g",get_g,null,true);
		addMember(l,"r",get_r,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Color));
	}
}
