/*
 * Exposes instances of GameKit.GKUIScrollView, a MonoBehaviour, to Lua as methods and read-only
 * properties. Unlike the static wrappers, every function here first reads the target object from
 * stack slot 1 with checkSelf. Lua must therefore call them with colon syntax, as in
 * view:Scroll(0.5), and the real arguments begin at slot 2. Each wrapper converts its arguments,
 * calls the instance member of the same name, pushes any result and reports how many values it
 * returned. A thrown exception becomes a Lua error rather than crossing into native code.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GameKit_GKUIScrollView : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l)
	{
		try
		{
			// checkSelf takes the object at slot 1, and the cast expects a GameKit.GKUIScrollView.
			// An object of another type makes the cast throw, and the catch reports that as a Lua
			// error.
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			self.Clear();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateScrollViewItem(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			System.Int32 a1;
			// The first real argument is at slot 2 because slot 1 holds self. For example,
			// view:CreateScrollViewItem(3) reads 3 from slot 2.
			checkType(l,2,out a1);
			var ret=self.CreateScrollViewItem(a1);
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
	static public int GetNextItem(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			// There are no arguments besides self; the result is pushed and one value is reported.
			var ret=self.GetNextItem();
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
	static public int GetPreviousItem(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			var ret=self.GetPreviousItem();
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
	static public int GetScrollView(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			// GetScrollView is bound as a method here, and ScrollView is also bound separately as
			// a property further down.
			var ret=self.GetScrollView();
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
	static public int GetSelectedData(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			var ret=self.GetSelectedData();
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
	static public int HasNextPage(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			// HasNextPage and HasPreviousPage push the method's result as the one return value.
			var ret=self.HasNextPage();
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
	static public int HasPreviousPage(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			var ret=self.HasPreviousPage();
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
	static public int Initialize(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			SLua.LuaTable a1;
			// The table is at slot 2 and the Int32 at slot 3. Unlike the static Initialize_s, the
			// table comes directly after self.
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.Initialize(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MakeCenter(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			ScrollViewItem a1;
			// Slot 2 must convert to a ScrollViewItem object, whereas the static MakeCenter_s
			// takes Int32 values.
			checkType(l,2,out a1);
			self.MakeCenter(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveAbsolute(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			UnityEngine.Vector3 a1;
			// Slot 2 is a whole Vector3. MoveAbsoluteScalar below reads three separate Singles
			// from slots 2 to 4.
			checkType(l,2,out a1);
			self.MoveAbsolute(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveAbsoluteScalar(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			// For example, view:MoveAbsoluteScalar(1, 2, 0) reads 1, 2 and 0 from slots 2, 3 and 4
			// into a1, a2 and a3.
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.MoveAbsoluteScalar(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveRelative(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			self.MoveRelative(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveRelativeScalar(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			// Same three-Single layout as MoveAbsoluteScalar, forwarded to MoveRelativeScalar.
			self.MoveRelativeScalar(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PagingNext(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			// PagingNext and PagingPrevious take only self and push nothing.
			self.PagingNext();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PagingPrevious(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			self.PagingPrevious();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveItem(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// This instance RemoveItem pushes its return value, so Lua receives one result, unlike
			// the static RemoveItem_s binding.
			var ret=self.RemoveItem(a1);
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
	static public int RemoveItemList(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			System.Collections.Generic.List<System.Int32> a1;
			// Slot 2 is read as a List<System.Int32>, while the static RemoveItemList_s passes a
			// LuaTable. The method's result is pushed back.
			checkType(l,2,out a1);
			var ret=self.RemoveItemList(a1);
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
	static public int Reposition(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			System.Boolean a1;
			// Slot 2 must be a Boolean; the static Reposition_s has no such argument.
			checkType(l,2,out a1);
			self.Reposition(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetPosition(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			SLua.LuaTable a1;
			checkType(l,2,out a1);
			// ResetPosition, ResetPositionAnimate and ResetPositionToOld each take one LuaTable
			// from slot 2 and push nothing.
			self.ResetPosition(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetPositionAnimate(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			SLua.LuaTable a1;
			checkType(l,2,out a1);
			self.ResetPositionAnimate(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetPositionToOld(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			SLua.LuaTable a1;
			checkType(l,2,out a1);
			self.ResetPositionToOld(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Scroll(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			// Slot 2 is read as a Single, so a Lua number is narrowed to a 32-bit float.
			self.Scroll(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetOnCenterCallback(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			SLua.LuaFunction a1;
			// The Lua function at slot 2 is passed on as an SLua.LuaFunction handle.
			checkType(l,2,out a1);
			self.SetOnCenterCallback(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrentCenterItem(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			// This property getter pushes the current value of CurrentCenterItem, and reg pairs it
			// with a null setter.
			pushValue(l,self.CurrentCenterItem);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ExScrollView(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			// The ExScrollView, Items, ScrollView and ScrollViewItemPrefab getters follow the same
			// pattern: self from slot 1, one value pushed.
			pushValue(l,self.ExScrollView);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Items(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			pushValue(l,self.Items);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScrollView(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			pushValue(l,self.ScrollView);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScrollViewItemPrefab(IntPtr l)
	{
		try
		{
			GameKit.GKUIScrollView self=(GameKit.GKUIScrollView)checkSelf(l);
			pushValue(l,self.ScrollViewItemPrefab);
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
		// The type table is registered under the full name GameKit.GKUIScrollView, namespace
		// included.
		getTypeTable(l,"GameKit.GKUIScrollView");
		// These unnamed addMember calls register instance methods because their names lack the _s
		// suffix, so Lua calls them with the colon form.
		addMember(l,Clear);
		addMember(l,CreateScrollViewItem);
		addMember(l,GetNextItem);
		addMember(l,GetPreviousItem);
		addMember(l,GetScrollView);
		addMember(l,GetSelectedData);
		addMember(l,HasNextPage);
		addMember(l,HasPreviousPage);
		addMember(l,Initialize);
		addMember(l,MakeCenter);
		addMember(l,MoveAbsolute);
		addMember(l,MoveAbsoluteScalar);
		addMember(l,MoveRelative);
		addMember(l,MoveRelativeScalar);
		addMember(l,PagingNext);
		addMember(l,PagingPrevious);
		addMember(l,RemoveItem);
		addMember(l,RemoveItemList);
		addMember(l,Reposition);
		addMember(l,ResetPosition);
		addMember(l,ResetPositionAnimate);
		addMember(l,ResetPositionToOld);
		addMember(l,Scroll);
		addMember(l,SetOnCenterCallback);
		// The named form takes the getter get_CurrentCenterItem and a null setter, so Lua can read
		// the property but this binding gives no way to assign it.
		addMember(l,"CurrentCenterItem",get_CurrentCenterItem,null,true);
		addMember(l,"ExScrollView",get_ExScrollView,null,true);
		addMember(l,"Items",get_Items,null,true);
		addMember(l,"ScrollView",get_ScrollView,null,true);
		addMember(l,"ScrollViewItemPrefab",get_ScrollViewItemPrefab,null,true);
		// No constructor is supplied, and MonoBehaviour is named as the parent type.
		createTypeMetatable(l,null, typeof(GameKit.GKUIScrollView),typeof(UnityEngine.MonoBehaviour));
	}
}
