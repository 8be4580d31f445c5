/*
 * Gives Lua access to UICamera: six static methods, per-camera settings such as the mouse and
 * touch thresholds, and static state such as the selected, hovered and current objects. Instance
 * accessors use checkSelf to get the camera at stack slot 1. Static accessors read or write
 * UICamera members directly and take any new value from slot 2. reg registers each accessor with a
 * flag that is true for instance members and false for static ones. It leaves three properties
 * without a setter, so they are read-only from Lua, and links MonoBehaviour as the base type
 * without a constructor.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UICamera : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DecRaycastDepressCount_s(IntPtr l)
	{
		try
		{
			// Takes no arguments and pushes nothing. Any values passed from Lua are ignored, and
			// the call returns no results.
			UICamera.DecRaycastDepressCount();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DecRaycastForceEnableCount_s(IntPtr l)
	{
		try
		{
			UICamera.DecRaycastForceEnableCount();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IncRaycastDepressCount_s(IntPtr l)
	{
		try
		{
			UICamera.IncRaycastDepressCount();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IncRaycastForceEnableCount_s(IntPtr l)
	{
		try
		{
			// The Inc and Dec wrappers only forward their call and never pair with each other.
			// Matching each increment with a decrement is left to the calling scripts.
			UICamera.IncRaycastForceEnableCount();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsPressed_s(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject a1;
			// The GameObject to test comes from slot 1. Whatever IsPressed returns is pushed as
			// the call's only result.
			checkType(l,1,out a1);
			var ret=UICamera.IsPressed(a1);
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
	static public int Notify_s(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Object a3;
			// The third argument is read as a plain object, so its type is not checked here.
			// Notify receives it together with the GameObject from slot 1 and the string from slot
			// 2.
			checkType(l,3,out a3);
			UICamera.Notify(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cachedCamera(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			// cachedCamera comes from the camera at slot 1. reg gives it no setter, so Lua can
			// only read it.
			pushValue(l,self.cachedCamera);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isRaycastDepressed(IntPtr l)
	{
		try
		{
			// isRaycastDepressed is static, and reg gives it no setter, so Lua can read it but not
			// assign it.
			pushValue(l,UICamera.isRaycastDepressed);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_raycastForceEnableCount(IntPtr l)
	{
		try
		{
			// raycastForceEnableCount is static and has no setter in reg, so from Lua it is
			// read-only like isRaycastDepressed.
			pushValue(l,UICamera.raycastForceEnableCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_selectedObject(IntPtr l)
	{
		try
		{
			pushValue(l,UICamera.selectedObject);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_selectedObject(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			// Slot 2 holds the GameObject to select. Because selectedObject is static, the new
			// value replaces the one every UICamera reads, whichever camera the script went
			// through.
			UICamera.selectedObject=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_allowMultiTouch(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			pushValue(l,self.allowMultiTouch);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_allowMultiTouch(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// allowMultiTouch belongs to the camera at slot 1, so setting it changes only that
			// camera.
			self.allowMultiTouch=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentCamera(IntPtr l)
	{
		try
		{
			pushValue(l,UICamera.currentCamera);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currentCamera(IntPtr l)
	{
		try
		{
			UnityEngine.Camera v;
			checkType(l,2,out v);
			UICamera.currentCamera=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentScheme(IntPtr l)
	{
		try
		{
			// pushEnum pushes currentScheme as a plain integer, so Lua sees the numeric value of
			// the UICamera.ControlScheme member rather than its name.
			pushEnum(l,(int)UICamera.currentScheme);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currentScheme(IntPtr l)
	{
		try
		{
			UICamera.ControlScheme v;
			// checkEnum turns the integer at slot 2 back into a ControlScheme, reversing the
			// pushEnum in the getter.
			checkEnum(l,2,out v);
			UICamera.currentScheme=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentTouch(IntPtr l)
	{
		try
		{
			// currentTouch is pushed as a UICamera.MouseOrTouch object. The setter below takes one
			// from slot 2 and replaces the static reference.
			pushValue(l,UICamera.currentTouch);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currentTouch(IntPtr l)
	{
		try
		{
			UICamera.MouseOrTouch v;
			checkType(l,2,out v);
			UICamera.currentTouch=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentTouchID(IntPtr l)
	{
		try
		{
			pushValue(l,UICamera.currentTouchID);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currentTouchID(IntPtr l)
	{
		try
		{
			System.Int32 v;
			checkType(l,2,out v);
			// currentTouchID is a plain Int32 stored straight into the static field, with no range
			// check in this wrapper.
			UICamera.currentTouchID=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_doubleClickTime(IntPtr l)
	{
		try
		{
			pushValue(l,UICamera.doubleClickTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_doubleClickTime(IntPtr l)
	{
		try
		{
			System.Single v;
			checkType(l,2,out v);
			// doubleClickTime is one static float, so a value set here applies through that field
			// no matter which camera the script used.
			UICamera.doubleClickTime=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_eventReceiverMask(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			pushValue(l,self.eventReceiverMask);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_eventReceiverMask(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			UnityEngine.LayerMask v;
			// The value at slot 2 is read as a UnityEngine.LayerMask and assigned to this camera's
			// own eventReceiverMask.
			checkType(l,2,out v);
			self.eventReceiverMask=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hoveredObject(IntPtr l)
	{
		try
		{
			pushValue(l,UICamera.hoveredObject);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hoveredObject(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			// hoveredObject is static. Writing it from Lua changes the value that
			// get_hoveredObject returns.
			UICamera.hoveredObject=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isDragging(IntPtr l)
	{
		try
		{
			pushValue(l,UICamera.isDragging);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isDragging(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l,2,out v);
			// isDragging is static state that Lua can both read and overwrite.
			UICamera.isDragging=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lastTouchPosition(IntPtr l)
	{
		try
		{
			pushValue(l,UICamera.lastTouchPosition);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_lastTouchPosition(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			// lastTouchPosition is a Vector2 and lastWorldPosition a Vector3. Both are static and
			// can be assigned from Lua.
			UICamera.lastTouchPosition=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lastWorldPosition(IntPtr l)
	{
		try
		{
			pushValue(l,UICamera.lastWorldPosition);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_lastWorldPosition(IntPtr l)
	{
		try
		{
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			UICamera.lastWorldPosition=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_list(IntPtr l)
	{
		try
		{
			pushValue(l,UICamera.list);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_list(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<UICamera> v;
			checkType(l,2,out v);
			// The setter assigns whatever List<UICamera> the script passes at slot 2 to
			// UICamera.list.
			UICamera.list=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mouseClickThreshold(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			// The four thresholds (mouse click, mouse drag, touch click, touch drag) are
			// per-camera floats. Their accessors all read the camera from slot 1, and the setters
			// take the new value from slot 2.
			pushValue(l,self.mouseClickThreshold);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mouseClickThreshold(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.mouseClickThreshold=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mouseDragThreshold(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			pushValue(l,self.mouseDragThreshold);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mouseDragThreshold(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.mouseDragThreshold=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_touchClickThreshold(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			pushValue(l,self.touchClickThreshold);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_touchClickThreshold(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.touchClickThreshold=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_touchDragThreshold(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			pushValue(l,self.touchDragThreshold);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_touchDragThreshold(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.touchDragThreshold=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_useMouse(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			// useMouse and useTouch are per-camera booleans and follow the same instance pattern
			// as the thresholds.
			pushValue(l,self.useMouse);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_useMouse(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.useMouse=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_useTouch(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			pushValue(l,self.useTouch);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_useTouch(IntPtr l)
	{
		try
		{
			UICamera self=(UICamera)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.useTouch=v;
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
		// getTypeTable opens the "UICamera" table. The addMember calls then fill it, and
		// createTypeMetatable completes it, so these calls run in this order.
		getTypeTable(l,"UICamera");
		addMember(l,DecRaycastDepressCount_s);
		addMember(l,DecRaycastForceEnableCount_s);
		addMember(l,IncRaycastDepressCount_s);
		addMember(l,IncRaycastForceEnableCount_s);
		addMember(l,IsPressed_s);
		addMember(l,Notify_s);
		// The final flag separates instance members (true, accessed through checkSelf) from static
		// ones (false). A null setter, as here and on the next two lines, makes the property
		// read-only from Lua.
		addMember(l,"cachedCamera",get_cachedCamera,null,true);
		addMember(l,"isRaycastDepressed",get_isRaycastDepressed,null,false);
		addMember(l,"raycastForceEnableCount",get_raycastForceEnableCount,null,false);
		addMember(l,"selectedObject",get_selectedObject,set_selectedObject,false);
		addMember(l,"allowMultiTouch",get_allowMultiTouch,set_allowMultiTouch,true);
		addMember(l,"currentCamera",get_currentCamera,set_currentCamera,false);
		addMember(l,"currentScheme",get_currentScheme,set_currentScheme,false);
		addMember(l,"currentTouch",get_currentTouch,set_currentTouch,false);
		addMember(l,"currentTouchID",get_currentTouchID,set_currentTouchID,false);
		addMember(l,"doubleClickTime",get_doubleClickTime,set_doubleClickTime,false);
		addMember(l,"eventReceiverMask",get_eventReceiverMask,set_eventReceiverMask,true);
		addMember(l,"hoveredObject",get_hoveredObject,set_hoveredObject,false);
		addMember(l,"isDragging",get_isDragging,set_isDragging,false);
		addMember(l,"lastTouchPosition",get_lastTouchPosition,set_lastTouchPosition,false);
		addMember(l,"lastWorldPosition",get_lastWorldPosition,set_lastWorldPosition,false);
		addMember(l,"list",get_list,set_list,false);
		addMember(l,"mouseClickThreshold",get_mouseClickThreshold,set_mouseClickThreshold,true);
		addMember(l,"mouseDragThreshold",get_mouseDragThreshold,set_mouseDragThreshold,true);
		addMember(l,"touchClickThreshold",get_touchClickThreshold,set_touchClickThreshold,true);
		addMember(l,"touchDragThreshold",get_touchDragThreshold,set_touchDragThreshold,true);
		addMember(l,"useMouse",get_useMouse,set_useMouse,true);
		addMember(l,"useTouch",get_useTouch,set_useTouch,true);
		// No constructor is given, so Lua cannot create a UICamera. MonoBehaviour is linked as its
		// base type.
		createTypeMetatable(l,null, typeof(UICamera),typeof(UnityEngine.MonoBehaviour));
	}
}
