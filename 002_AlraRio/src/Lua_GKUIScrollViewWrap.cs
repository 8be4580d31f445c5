/*
 * Publishes the static API of GKUIScrollViewWrap to Lua through SLua. Every function follows one
 * pattern: read positional arguments from Lua stack slots starting at 1, forward them to the
 * static C# method of the same name, push a result when there is one, and return the count of
 * values pushed. Most operations come in two forms that differ only in the second argument. That
 * argument is an Int32 in the plain form and a String in the form ending in N, and the other
 * arguments keep their types and slots. reg builds the Lua type table from these functions.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GKUIScrollViewWrap : LuaObject
{
	/// <summary>
	/// Creates a plain GKUIScrollViewWrap and pushes it. This is the function createTypeMetatable
	/// installs as the Lua constructor for this type, and the endless subclass registers its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new GKUIScrollViewWrap();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			// Every managed exception thrown while converting arguments or running the call is
			// reported to Lua with its full text. In the Lua C API luaL_error does not return
			// normally, so the return 0 only meets C#'s rule that every path returns a value.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Like every wrapper here, this one carries MonoPInvokeCallback so native Lua can call it in
	/// ahead-of-time compiled builds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CancelAllSelectedN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			// The N form reads a String from slot 2, where CancelAllSelected_s reads an Int32.
			// Slot 1 is an Int32 in both.
			checkType(l,2,out a2);
			GKUIScrollViewWrap.CancelAllSelectedN(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CancelAllSelected_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// No value is pushed, so Lua receives zero results from this call.
			GKUIScrollViewWrap.CancelAllSelected(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Same argument shape as CancelAllSelectedN_s: an Int32, then a String.
			GKUIScrollViewWrap.ClearN(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Clear_s, like ClearN_s, pushes nothing back, but an exception from the C# side still
			// reaches Lua through the catch below.
			GKUIScrollViewWrap.Clear(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateScrollViewItemN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// The third argument is an Int32 in slot 3. Whatever CreateScrollViewItemN returns is
			// pushed as the single result, converted by pushValue according to its static type.
			var ret=GKUIScrollViewWrap.CreateScrollViewItemN(a1,a2,a3);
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
	static public int CreateScrollViewItem_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// Same as the N form except that slot 2 is read as an Int32. The call's return value
			// goes back to Lua as the one result.
			var ret=GKUIScrollViewWrap.CreateScrollViewItem(a1,a2,a3);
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
	static public int EnableAutoScroll_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			// Slot 3 is read as a Boolean, so the Lua caller passes true or false here.
			checkType(l,3,out a3);
			GKUIScrollViewWrap.EnableAutoScroll(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCurrentItem_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Only two Int32 arguments are read. The result is pushed and the function returns 1,
			// so Lua sees exactly one value.
			var ret=GKUIScrollViewWrap.GetCurrentItem(a1,a2);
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
	static public int GetNextItem_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=GKUIScrollViewWrap.GetNextItem(a1,a2);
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
	static public int GetPreviousItem_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// GetNextItem_s and GetPreviousItem_s share this shape: two Int32 inputs and one
			// pushed result.
			var ret=GKUIScrollViewWrap.GetPreviousItem(a1,a2);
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
	static public int GetScrollViewItemControl_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// Three Int32 arguments are read from slots 1 to 3. For example, a Lua call
			// GetScrollViewItemControl(x, y, z) reads x, y and z in that order, and anything past
			// slot 3 is never read.
			var ret=GKUIScrollViewWrap.GetScrollViewItemControl(a1,a2,a3);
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
	static public int GetScrollViewItemIdBySort_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// Same slots as GetScrollViewItemControl_s; only the target method and its result
			// differ.
			var ret=GKUIScrollViewWrap.GetScrollViewItemIdBySort(a1,a2,a3);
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
	static public int GetSelectedDataN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// In this N form slot 2 is a String, and the method's result is pushed back as one
			// value.
			var ret=GKUIScrollViewWrap.GetSelectedDataN(a1,a2);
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
	static public int GetSelectedData_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=GKUIScrollViewWrap.GetSelectedData(a1,a2);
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
	static public int GetUIScrollViewN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// GetUIScrollViewN_s and GetUIScrollView_s each return one value to Lua, whatever
			// object the C# call yields.
			var ret=GKUIScrollViewWrap.GetUIScrollViewN(a1,a2);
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
	static public int GetUIScrollView_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=GKUIScrollViewWrap.GetUIScrollView(a1,a2);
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
	static public int HasNextPage_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// The result of HasNextPage is pushed unchanged. HasPreviousPage_s below works the
			// same way.
			var ret=GKUIScrollViewWrap.HasNextPage(a1,a2);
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
	static public int HasPreviousPage_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=GKUIScrollViewWrap.HasPreviousPage(a1,a2);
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
	static public int InitializeN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			// Slot 3 is a Lua table passed on as an SLua.LuaTable, and slot 4 is an Int32. Nothing
			// is returned to Lua.
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			GKUIScrollViewWrap.InitializeN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Initialize_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			// Same four-slot layout as InitializeN_s, with an Int32 in slot 2. In the instance
			// binding, by contrast, the table comes directly after self.
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			GKUIScrollViewWrap.Initialize(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MakeCenter_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// In this static form MakeCenter takes a third Int32 rather than the ScrollViewItem
			// object that the instance binding of GameKit.GKUIScrollView reads.
			GKUIScrollViewWrap.MakeCenter(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveAbsoluteScalar_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			// Reads three Singles from slots 3 to 5, where MoveAbsolute_s reads one Vector3 from
			// slot 3. For example, MoveAbsoluteScalar(p, q, 1, 2, 0) sets a3=1, a4=2 and a5=0.
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			GKUIScrollViewWrap.MoveAbsoluteScalar(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveAbsolute_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 a3;
			// Slot 3 must convert to UnityEngine.Vector3 through checkType. Only this function and
			// MoveRelative_s read that type in this binding.
			checkType(l,3,out a3);
			GKUIScrollViewWrap.MoveAbsolute(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveRelativeScalar_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			// Same layout as MoveAbsoluteScalar_s: two Int32 values, then three Singles.
			GKUIScrollViewWrap.MoveRelativeScalar(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveRelative_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,3,out a3);
			// The Vector3 at slot 3 is read the same way as in MoveAbsolute_s.
			GKUIScrollViewWrap.MoveRelative(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PagingNext_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// PagingNext_s and PagingPrevious_s take two Int32 arguments and push nothing.
			GKUIScrollViewWrap.PagingNext(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PagingPrevious_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			GKUIScrollViewWrap.PagingPrevious(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RefreshAllItemN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// RefreshAllItemN_s and RefreshAllItem_s differ only in the type of slot 2. This
			// binding exposes RefreshItem_s in the Int32 form only.
			GKUIScrollViewWrap.RefreshAllItemN(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RefreshAllItem_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			GKUIScrollViewWrap.RefreshAllItem(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RefreshItem_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			GKUIScrollViewWrap.RefreshItem(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveItemListN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			// Slot 3 arrives as an SLua.LuaTable. The instance binding of RemoveItemList reads a
			// List<System.Int32> instead.
			checkType(l,3,out a3);
			GKUIScrollViewWrap.RemoveItemListN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveItemList_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			GKUIScrollViewWrap.RemoveItemList(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveItemN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// Unlike GameKit.GKUIScrollView.RemoveItem in the instance binding, this static form
			// pushes no result, so Lua gets nothing back.
			GKUIScrollViewWrap.RemoveItemN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveItem_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			GKUIScrollViewWrap.RemoveItem(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RepositionN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// RepositionN_s and Reposition_s take only the two leading arguments. The Boolean that
			// the instance Reposition reads is not part of this static form.
			GKUIScrollViewWrap.RepositionN(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Reposition_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			GKUIScrollViewWrap.Reposition(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetPositionAnimateN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			// Every ResetPosition variant here reads a LuaTable from slot 3 and returns nothing.
			// The Animate and ToOld forms differ only in which C# method receives the table.
			GKUIScrollViewWrap.ResetPositionAnimateN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetPositionAnimate_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			GKUIScrollViewWrap.ResetPositionAnimate(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetPositionN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			GKUIScrollViewWrap.ResetPositionN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetPositionToOldN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			GKUIScrollViewWrap.ResetPositionToOldN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetPositionToOld_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			GKUIScrollViewWrap.ResetPositionToOld(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetPosition_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			GKUIScrollViewWrap.ResetPosition(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Scroll_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			// Slot 3 is read as a Single, so a Lua number is narrowed to a 32-bit float before the
			// call.
			GKUIScrollViewWrap.Scroll(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCenterIndexRange_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			// This is the only wrapper here that reads four Int32 values, from slots 1 to 4, in
			// the order Lua passes them.
			GKUIScrollViewWrap.SetCenterIndexRange(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetOnCenterCallbackN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			// Slot 3 must be a Lua function, forwarded to the C# method as an SLua.LuaFunction
			// handle.
			GKUIScrollViewWrap.SetOnCenterCallbackN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetOnCenterCallback_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			// Int32 form of SetOnCenterCallbackN_s; the function in slot 3 is read the same way.
			GKUIScrollViewWrap.SetOnCenterCallback(a1,a2,a3);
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
		// The addMember calls fill the tables that getTypeTable leaves on the Lua stack, so they
		// must sit between it and createTypeMetatable.
		getTypeTable(l,"GKUIScrollViewWrap");
		// With no explicit name, SLua registers each function under its C# method name with the _s
		// suffix removed, as a static member, so Lua calls GKUIScrollViewWrap.CancelAllSelectedN.
		// Renaming a wrapper method therefore renames the Lua function.
		addMember(l,CancelAllSelectedN_s);
		addMember(l,CancelAllSelected_s);
		addMember(l,ClearN_s);
		addMember(l,Clear_s);
		addMember(l,CreateScrollViewItemN_s);
		addMember(l,CreateScrollViewItem_s);
		addMember(l,EnableAutoScroll_s);
		addMember(l,GetCurrentItem_s);
		addMember(l,GetNextItem_s);
		addMember(l,GetPreviousItem_s);
		addMember(l,GetScrollViewItemControl_s);
		addMember(l,GetScrollViewItemIdBySort_s);
		addMember(l,GetSelectedDataN_s);
		addMember(l,GetSelectedData_s);
		addMember(l,GetUIScrollViewN_s);
		addMember(l,GetUIScrollView_s);
		addMember(l,HasNextPage_s);
		addMember(l,HasPreviousPage_s);
		addMember(l,InitializeN_s);
		addMember(l,Initialize_s);
		addMember(l,MakeCenter_s);
		addMember(l,MoveAbsoluteScalar_s);
		addMember(l,MoveAbsolute_s);
		addMember(l,MoveRelativeScalar_s);
		addMember(l,MoveRelative_s);
		addMember(l,PagingNext_s);
		addMember(l,PagingPrevious_s);
		addMember(l,RefreshAllItemN_s);
		addMember(l,RefreshAllItem_s);
		addMember(l,RefreshItem_s);
		addMember(l,RemoveItemListN_s);
		addMember(l,RemoveItemList_s);
		addMember(l,RemoveItemN_s);
		addMember(l,RemoveItem_s);
		addMember(l,RepositionN_s);
		addMember(l,Reposition_s);
		addMember(l,ResetPositionAnimateN_s);
		addMember(l,ResetPositionAnimate_s);
		addMember(l,ResetPositionN_s);
		addMember(l,ResetPositionToOldN_s);
		addMember(l,ResetPositionToOld_s);
		addMember(l,ResetPosition_s);
		addMember(l,Scroll_s);
		addMember(l,SetCenterIndexRange_s);
		addMember(l,SetOnCenterCallbackN_s);
		addMember(l,SetOnCenterCallback_s);
		// No parent type is given here. GKUIScrollViewEndlessWrap's registration, by contrast,
		// names this type as its parent.
		createTypeMetatable(l,constructor, typeof(GKUIScrollViewWrap));
	}
}
