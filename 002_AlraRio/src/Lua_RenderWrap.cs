/*
 * Exposes the static methods of RenderWrap to Lua scripts through SLua. Each wrapper reads its
 * arguments from the Lua stack by position and calls the matching RenderWrap method. If there is a
 * return value it pushes it, and it returns how many values it pushed. Any exception becomes a Lua
 * error carrying the exception text. The reg method must run against a Lua state before scripts
 * can reach these functions. It opens the RenderWrap type table, adds every wrapper, then finishes
 * it with the constructor and a metatable bound to the RenderWrap type.
 */
using System;
using SLua;
using LuaInterface;
/// <summary>
/// Inherits checkType, pushValue and the registration helpers from LuaObject and keeps no fields,
/// so each wrapper works only on the Lua state pointer it receives.
/// </summary>
public class Lua_RenderWrap : LuaObject
{
	/// <summary>
	/// The attribute marks the static method as a native callback, so Lua can call it through a
	/// function pointer on ahead-of-time compiled runtimes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// No stack slots are read, so any arguments given to RenderWrap() in Lua are ignored;
			// the new instance is pushed and 1 tells Lua the call yields that one value.
			var ret=new RenderWrap();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			// Raises a Lua error whose message is the full exception text, so the failure surfaces
			// in the calling script; the return 0 after it gives this path a return value.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddComponent_s(IntPtr l)
	{
		try
		{
			// Slots start at 1 because these _s wrappers take no instance; a Lua call
			// RenderWrap.AddComponent(5, "x") puts 5 in slot 1 and "x" in slot 2, and both are
			// passed straight through.
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Every argument is read before this call, so a bad value in any slot ends the wrapper
			// before RenderWrap is touched.
			RenderWrap.AddComponent(a1,a2);
			// Nothing was pushed, so 0 tells Lua the call returns no values.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddType_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			RenderWrap.AddType(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearSS_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			RenderWrap.ClearSS(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CloneWidget_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// Slots 1 to 3 are integers and slot 4 a boolean; a non-boolean in slot 4 stops the
			// wrapper before CloneWidget runs.
			System.Boolean a4;
			checkType(l,4,out a4);
			var ret=RenderWrap.CloneWidget(a1,a2,a3,a4);
			// pushValue places the result on the stack, and returning 1 makes it the one value the
			// Lua caller receives.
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
	static public int CreateAsChild_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			// The types alternate integer, string, integer; swapping the first two arguments in
			// Lua makes the integer read of slot 1 fail.
			System.String a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			var ret=RenderWrap.CreateAsChild(a1,a2,a3);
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
	static public int CreateBoxCollider_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			RenderWrap.CreateBoxCollider(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateMesh_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			RenderWrap.CreateMesh(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateObject_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// A single string in slot 1 is the only input; whatever CreateObject returns is handed
			// back as the one result.
			var ret=RenderWrap.CreateObject(a1);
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
	static public int CreateQuadMesh_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			// Nine slots are read in all: slot 1 is an integer and slots 2 to 9 are eight Vector3
			// values. A Lua call must supply them in exactly this order, because they reach
			// CreateQuadMesh in stack order.
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,3,out a3);
			UnityEngine.Vector3 a4;
			checkType(l,4,out a4);
			UnityEngine.Vector3 a5;
			checkType(l,5,out a5);
			UnityEngine.Vector3 a6;
			checkType(l,6,out a6);
			UnityEngine.Vector3 a7;
			checkType(l,7,out a7);
			UnityEngine.Vector3 a8;
			checkType(l,8,out a8);
			UnityEngine.Vector3 a9;
			checkType(l,9,out a9);
			RenderWrap.CreateQuadMesh(a1,a2,a3,a4,a5,a6,a7,a8,a9);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateRender_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			RenderWrap.CreateRender(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateUIChildObject_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// Here the string comes first and the integer second, the reverse of CreateAsChild's
			// leading integer.
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=RenderWrap.CreateUIChildObject(a1,a2);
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
	static public int DestroyGameObject_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			RenderWrap.DestroyGameObject(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetParent_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			// Each Get wrapper reads one integer and pushes RenderWrap's result as its single
			// return value.
			var ret=RenderWrap.GetParent(a1);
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
	static public int GetPosition_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=RenderWrap.GetPosition(a1);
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
	static public int GetRotationEuler_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=RenderWrap.GetRotationEuler(a1);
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
	static public int GetScale_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=RenderWrap.GetScale(a1);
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
	static public int GetWorldPosistion_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=RenderWrap.GetWorldPosistion(a1);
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
	static public int InverseTransformPoint_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// Takes an integer and a Vector3, and returns one value computed by RenderWrap from
			// both.
			var ret=RenderWrap.InverseTransformPoint(a1,a2);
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
	static public int LookAt_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			RenderWrap.LookAt(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayLoopByLabel_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			RenderWrap.PlayLoopByLabel(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayLoop_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			RenderWrap.PlayLoop(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayOnceByLabel_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Slot 3 is read as an SLua.LuaFunction, so a Lua function must sit between the string
			// in slot 2 and the strings in slots 4 and 5. The function is passed on to
			// PlayOnceByLabel; it is not called here.
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			RenderWrap.PlayOnceByLabel(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayOnce_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Same layout as PlayOnceByLabel without the two trailing strings: integer, string,
			// then a Lua function in slot 3.
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			RenderWrap.PlayOnce(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveUpdateCallback_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			RenderWrap.RemoveUpdateCallback(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBoxColliderEnabled_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			RenderWrap.SetBoxColliderEnabled(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBoxColliderSize_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			RenderWrap.SetBoxColliderSize(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCameraRayCast_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			// The Lua function is in slot 2 and an integer follows in slot 3, so callers must not
			// put the function last.
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			RenderWrap.SetCameraRayCast(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCameraUpdate_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			RenderWrap.SetCameraUpdate(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCamera_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			// The six slots are laid out as integer, four floats, integer. Lua numbers read as
			// System.Single are narrowed to float, so a value like 0.1 keeps only about seven
			// significant digits.
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			System.Int32 a6;
			checkType(l,6,out a6);
			RenderWrap.SetCamera(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetColor_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			// Four floats follow the integer in slot 1, giving five slots in total.
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			RenderWrap.SetColor(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetEnabled_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			RenderWrap.SetEnabled(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLayer_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			RenderWrap.SetLayer(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetMeshUV_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			// Slot 2 is a Vector2 rather than a Vector3, and the integer that follows is in slot
			// 3.
			UnityEngine.Vector2 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			RenderWrap.SetMeshUV(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetMeshVert_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			RenderWrap.SetMeshVert(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetName_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			RenderWrap.SetName(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetParent_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			RenderWrap.SetParent(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPositionIndex_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Reads an integer, an integer, then a float, in that order.
			System.Single a3;
			checkType(l,3,out a3);
			RenderWrap.SetPositionIndex(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPosition_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			RenderWrap.SetPosition(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRenderIdOffset_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			RenderWrap.SetRenderIdOffset(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRenderQueue_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			RenderWrap.SetRenderQueue(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRotationEuler_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			RenderWrap.SetRotationEuler(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSS_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			// Slot 2 must hold something SLua can convert to AssetReference. SetSS is the only Set
			// wrapper whose result is pushed back, so it returns 1 while the others return 0.
			AssetReference a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			var ret=RenderWrap.SetSS(a1,a2,a3);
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
	static public int SetScale_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			RenderWrap.SetScale(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetShader_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			RenderWrap.SetShader(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSubUICameraDepth_s(IntPtr l)
	{
		try
		{
			// Unlike most wrappers, slot 1 here is a float and the only argument;
			// SetSubUICameraFlag and SetUICameraFlag likewise take just one value, an integer.
			System.Single a1;
			checkType(l,1,out a1);
			RenderWrap.SetSubUICameraDepth(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSubUICameraFlag_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			RenderWrap.SetSubUICameraFlag(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextureScale_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			RenderWrap.SetTextureScale(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTexture_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			// Same integer, AssetReference, string layout as SetSS, but the result of SetTexture
			// is not pushed.
			AssetReference a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			RenderWrap.SetTexture(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTrans_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			RenderWrap.SetTrans(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetUICameraFlag_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			RenderWrap.SetUICameraFlag(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetUpdateCallBack_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			RenderWrap.SetUpdateCallBack(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetWorldPosistion_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			RenderWrap.SetWorldPosistion(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must run on a Lua state before scripts use RenderWrap there. getTypeTable opens the
	/// RenderWrap table, the addMember calls fill it, and createTypeMetatable completes it.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"RenderWrap");
		// Fifty-two wrappers are added; a new one needs its own addMember line between
		// getTypeTable and createTypeMetatable to be reachable from Lua.
		addMember(l,AddComponent_s);
		addMember(l,AddType_s);
		addMember(l,ClearSS_s);
		addMember(l,CloneWidget_s);
		addMember(l,CreateAsChild_s);
		addMember(l,CreateBoxCollider_s);
		addMember(l,CreateMesh_s);
		addMember(l,CreateObject_s);
		addMember(l,CreateQuadMesh_s);
		addMember(l,CreateRender_s);
		addMember(l,CreateUIChildObject_s);
		addMember(l,DestroyGameObject_s);
		addMember(l,GetParent_s);
		addMember(l,GetPosition_s);
		addMember(l,GetRotationEuler_s);
		addMember(l,GetScale_s);
		addMember(l,GetWorldPosistion_s);
		addMember(l,InverseTransformPoint_s);
		addMember(l,LookAt_s);
		addMember(l,PlayLoopByLabel_s);
		addMember(l,PlayLoop_s);
		addMember(l,PlayOnceByLabel_s);
		addMember(l,PlayOnce_s);
		addMember(l,RemoveUpdateCallback_s);
		addMember(l,SetBoxColliderEnabled_s);
		addMember(l,SetBoxColliderSize_s);
		addMember(l,SetCameraRayCast_s);
		addMember(l,SetCameraUpdate_s);
		addMember(l,SetCamera_s);
		addMember(l,SetColor_s);
		addMember(l,SetEnabled_s);
		addMember(l,SetLayer_s);
		addMember(l,SetMeshUV_s);
		addMember(l,SetMeshVert_s);
		addMember(l,SetName_s);
		addMember(l,SetParent_s);
		addMember(l,SetPositionIndex_s);
		addMember(l,SetPosition_s);
		addMember(l,SetRenderIdOffset_s);
		addMember(l,SetRenderQueue_s);
		addMember(l,SetRotationEuler_s);
		addMember(l,SetSS_s);
		addMember(l,SetScale_s);
		addMember(l,SetShader_s);
		addMember(l,SetSubUICameraDepth_s);
		addMember(l,SetSubUICameraFlag_s);
		addMember(l,SetTextureScale_s);
		addMember(l,SetTexture_s);
		addMember(l,SetTrans_s);
		addMember(l,SetUICameraFlag_s);
		addMember(l,SetUpdateCallBack_s);
		addMember(l,SetWorldPosistion_s);
		// Passing constructor here is what lets RenderWrap() in Lua create an instance through the
		// wrapper above.
		createTypeMetatable(l,constructor, typeof(RenderWrap));
	}
}
