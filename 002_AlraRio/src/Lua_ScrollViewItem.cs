/*
 * Binds instances of the ScrollViewItem component to Lua through SLua. Instance callbacks take the
 * target object from stack slot 1 with checkSelf, read further arguments from slot 2 onward, call
 * the same-named member and return how many values they pushed; the static Event getters need no
 * object. reg adds methods first, then instance properties (some with setters), then static
 * read-only properties, and names MonoBehaviour as the base type. No constructor is registered, so
 * Lua cannot create items through this binding, and every C# exception is raised back into Lua as
 * an error.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_ScrollViewItem : LuaObject
{
	/// <summary>
	/// Instance binding: checkSelf takes the receiver from slot 1, which is where a Lua colon call
	/// such as item:CheckVisible() puts it. If that object is not a ScrollViewItem, the cast throws
	/// and the catch turns the failure into a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CheckVisible(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			self.CheckVisible();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// With self in slot 1, the string is in slot 2 and the object array in slot 3, so
	/// item:FireViewEvent(name, args) lines up; both are converted before the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FireViewEvent(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Object[] a2;
			checkType(l,3,out a2);
			self.FireViewEvent(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes whatever GetGameObject returns for the string in slot 2 and returns 1, so Lua gets
	/// that single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGameObject(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetGameObject(a1);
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
	static public int Refresh(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			self.Refresh();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 3 is taken as an SLua LuaFunction and passed to the item; how long it is kept and when
	/// it is called is decided inside ScrollViewItem.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterButtonEvent(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			SLua.LuaFunction a2;
			checkType(l,3,out a2);
			self.RegisterButtonEvent(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads only a LuaFunction from slot 2, because the receiver fills slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterInitStateChanged(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			SLua.LuaFunction a1;
			checkType(l,2,out a1);
			self.RegisterInitStateChanged(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same layout as RegisterInitStateChanged: one LuaFunction in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterLazyInit(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			SLua.LuaFunction a1;
			checkType(l,2,out a1);
			self.RegisterLazyInit(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterViewEvent(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			SLua.LuaFunction a2;
			checkType(l,3,out a2);
			self.RegisterViewEvent(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A string in slot 2 and a boolean in slot 3 go straight to SetActive; nothing comes back to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetActive(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.SetActive(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtionEnabled(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.SetButtionEnabled(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Three strings are read from slots 2 to 4 and passed on in the same order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSprite(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			self.SetSprite(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Two strings from slots 2 and 3; the callback returns 0 values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetText(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.SetText(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The fourth slot is read with checkEnum, so Lua passes the integer value of an
	/// AssetResourceType member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTexture(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			AssetResourceType a3;
			checkEnum(l,4,out a3);
			self.SetTexture(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SwitchSelected(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			self.SwitchSelected();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Property getter: reg registers it with a null setter, so IsInited is read-only from Lua. It
	/// pushes the current value and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsInited(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			pushValue(l,self.IsInited);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Paired with set_IsSelected below; reg registers both as the IsSelected property, so Lua can
	/// read and assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsSelected(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			pushValue(l,self.IsSelected);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Property setter: SLua puts the object in slot 1 and the assigned value in slot 2, so
	/// item.IsSelected = true arrives here with true in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsSelected(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsSelected=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsVisible(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			pushValue(l,self.IsVisible);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemHeight(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			pushValue(l,self.ItemHeight);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemId(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			pushValue(l,self.ItemId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The assigned value is read as a 32-bit integer before it is stored on the item.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ItemId(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.ItemId=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemWidth(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			pushValue(l,self.ItemWidth);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter half of the read-write WndHandle property; set_WndHandle below reads its new value
	/// from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_WndHandle(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			pushValue(l,self.WndHandle);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_WndHandle(IntPtr l)
	{
		try
		{
			ScrollViewItem self=(ScrollViewItem)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.WndHandle=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static getter: it has no checkSelf, and reg registers it with the instance flag false. It
	/// pushes ScrollViewItem.EventCenter and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EventCenter(IntPtr l)
	{
		try
		{
			pushValue(l,ScrollViewItem.EventCenter);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EventHide(IntPtr l)
	{
		try
		{
			pushValue(l,ScrollViewItem.EventHide);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EventRefresh(IntPtr l)
	{
		try
		{
			pushValue(l,ScrollViewItem.EventRefresh);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EventSelect(IntPtr l)
	{
		try
		{
			pushValue(l,ScrollViewItem.EventSelect);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EventShow(IntPtr l)
	{
		try
		{
			pushValue(l,ScrollViewItem.EventShow);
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
		// Plain methods are added first by delegate, then the properties with explicit Lua names,
		// getter, setter and an instance flag.
		getTypeTable(l,"ScrollViewItem");
		addMember(l,CheckVisible);
		addMember(l,FireViewEvent);
		addMember(l,GetGameObject);
		addMember(l,Refresh);
		addMember(l,RegisterButtonEvent);
		addMember(l,RegisterInitStateChanged);
		addMember(l,RegisterLazyInit);
		addMember(l,RegisterViewEvent);
		addMember(l,SetActive);
		addMember(l,SetButtionEnabled);
		addMember(l,SetSprite);
		addMember(l,SetText);
		addMember(l,SetTexture);
		addMember(l,SwitchSelected);
		// The final true marks an instance property read through an item; IsInited gets no setter.
		addMember(l,"IsInited",get_IsInited,null,true);
		addMember(l,"IsSelected",get_IsSelected,set_IsSelected,true);
		addMember(l,"IsVisible",get_IsVisible,null,true);
		addMember(l,"ItemHeight",get_ItemHeight,null,true);
		addMember(l,"ItemId",get_ItemId,set_ItemId,true);
		addMember(l,"ItemWidth",get_ItemWidth,null,true);
		addMember(l,"WndHandle",get_WndHandle,set_WndHandle,true);
		// false marks these Event values as static, read from the ScrollViewItem type rather than
		// from an instance; none of them has a setter.
		addMember(l,"EventCenter",get_EventCenter,null,false);
		addMember(l,"EventHide",get_EventHide,null,false);
		addMember(l,"EventRefresh",get_EventRefresh,null,false);
		addMember(l,"EventSelect",get_EventSelect,null,false);
		addMember(l,"EventShow",get_EventShow,null,false);
		// No constructor is passed, and MonoBehaviour is given as the base type so this binding is
		// linked to the MonoBehaviour binding.
		createTypeMetatable(l,null, typeof(ScrollViewItem),typeof(UnityEngine.MonoBehaviour));
	}
}
