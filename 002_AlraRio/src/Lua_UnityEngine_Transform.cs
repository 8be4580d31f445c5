/*
 * Binds UnityEngine.Transform for SLua so Lua code can read and move scene objects, search
 * children, and convert points between local and world space. reg registers the plain methods by
 * delegate, then each property with its getter and, where Lua may write it, a setter. It finishes
 * by creating the metatable with no constructor and Component as the base type. Every wrapper uses
 * one stack layout: index 1 holds the Transform read by checkSelf, arguments start at index 2, and
 * the return value is how many results were pushed. Overloaded methods count the stack with
 * lua_gettop and try the longer signature first through matchType. Every exception is turned into
 * a Lua error.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Transform : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Find(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Find returns null when no child matches the name or path, and that null is what gets
			// pushed, so Lua callers have to check the result.
			var ret=self.Find(a1);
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
	static public int FindChild(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Reads the same string argument at index 2 as Find and pushes its result the same
			// way.
			var ret=self.FindChild(a1);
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
	static public int GetChild(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// An index outside 0 to childCount minus 1 makes Unity throw, and the catch below
			// reports that as a Lua error rather than returning nil.
			var ret=self.GetChild(a1);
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
	static public int GetEnumerator(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			// The enumerator is pushed as one object rather than expanded into a list of children.
			var ret=self.GetEnumerator();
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
	static public int InverseTransformPoint(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			// Maps a world-space point into this Transform's local space, the inverse of
			// TransformPoint: with position (10,0,0), no rotation and scale 1, the point (11,2,3)
			// comes back as (1,2,3).
			var ret=self.InverseTransformPoint(a1);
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
	static public int LookAt(IntPtr l)
	{
		try
		{
			// argc is the full stack height including self, so LookAt(target, up) gives 3 and
			// LookAt(target) gives 2.
			int argc=LuaDLL.lua_gettop(l);
			// The two-Vector3 form is tested before the one-Vector3 form; when neither matches,
			// the call falls through to the explicit override error below.
			if(matchType(l,argc,2,typeof(UnityEngine.Vector3),typeof(UnityEngine.Vector3)))
			{
				UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
				UnityEngine.Vector3 a1;
				checkType(l,2,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,3,out a2);
				self.LookAt(a1,a2);
				// LookAt only changes the Transform's rotation, so nothing is pushed and 0 results
				// are returned.
				return 0;
			}
			else if(matchType(l,argc,2,typeof(UnityEngine.Vector3)))
			{
				UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
				UnityEngine.Vector3 a1;
				checkType(l,2,out a1);
				self.LookAt(a1);
				return 0;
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
	static public int SetParent(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The Transform-plus-bool overload is tested first. The bool is Unity's
			// worldPositionStays: true keeps the child's world position, and false keeps its local
			// values under the new parent.
			if(matchType(l,argc,2,typeof(UnityEngine.Transform),typeof(System.Boolean)))
			{
				UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
				UnityEngine.Transform a1;
				checkType(l,2,out a1);
				System.Boolean a2;
				checkType(l,3,out a2);
				self.SetParent(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(UnityEngine.Transform)))
			{
				UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
				UnityEngine.Transform a1;
				checkType(l,2,out a1);
				// The one-argument form behaves as if true were passed for worldPositionStays.
				self.SetParent(a1);
				return 0;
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
	static public int TransformDirection(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			// Rotates a direction while ignoring position and scale: with the Transform turned 90
			// degrees about Y, (0,0,1) becomes (1,0,0).
			var ret=self.TransformDirection(a1);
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
	static public int TransformPoint(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Three Singles at indexes 2 to 4 are checked before a single Vector3, so
			// TransformPoint(1,2,3) and TransformPoint(v) reach different Unity overloads that
			// compute the same point.
			if(matchType(l,argc,2,typeof(System.Single),typeof(System.Single),typeof(System.Single)))
			{
				UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				System.Single a3;
				checkType(l,4,out a3);
				// Applies position, rotation and scale: with position (10,0,0), no rotation and
				// scale 1, (1,2,3) becomes (11,2,3).
				var ret=self.TransformPoint(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(UnityEngine.Vector3)))
			{
				UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
				UnityEngine.Vector3 a1;
				checkType(l,2,out a1);
				var ret=self.TransformPoint(a1);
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
	static public int get_childCount(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.childCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_eulerAngles(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			// The angles are in degrees. Unity derives them from the stored rotation, so the
			// getter may return a different but equivalent triple from the one last set.
			pushValue(l,self.eulerAngles);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_eulerAngles(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			// Each setter reads the new value from index 2, assigns it straight to the Unity
			// property, and pushes nothing.
			self.eulerAngles=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_forward(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.forward);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_forward(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			// Setting forward rotates the Transform so its Z axis points along v; it does not move
			// the Transform.
			self.forward=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hasChanged(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			// Unity sets hasChanged to true on any transform change and does not clear it, so Lua
			// code that polls it has to write false back through set_hasChanged.
			pushValue(l,self.hasChanged);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hasChanged(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.hasChanged=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_localEulerAngles(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.localEulerAngles);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_localEulerAngles(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.localEulerAngles=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_localPosition(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.localPosition);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_localPosition(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.localPosition=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_localRotation(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.localRotation);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_localRotation(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Quaternion v;
			checkType(l,2,out v);
			// Rotations cross as Quaternion, not as Euler angles; use localEulerAngles to work in
			// degrees.
			self.localRotation=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_localScale(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.localScale);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_localScale(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.localScale=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_localToWorldMatrix(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.localToWorldMatrix);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lossyScale(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			// lossyScale combines the parent scales and is read-only: a child with localScale 3
			// under a parent scaled 2, with no rotation, reports 6.
			pushValue(l,self.lossyScale);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_parent(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.parent);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_parent(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			// Assigning parent keeps the child's world position, as SetParent(v, true) does; call
			// SetParent with false to keep the local values instead.
			self.parent=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_position(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.position);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_position(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.position=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_root(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			// root is the topmost ancestor, or the Transform itself when it has no parent.
			pushValue(l,self.root);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rotation(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.rotation);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rotation(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			UnityEngine.Quaternion v;
			checkType(l,2,out v);
			self.rotation=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_worldToLocalMatrix(IntPtr l)
	{
		try
		{
			UnityEngine.Transform self=(UnityEngine.Transform)checkSelf(l);
			pushValue(l,self.worldToLocalMatrix);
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
		getTypeTable(l,"UnityEngine.Transform");
		// No Lua name is passed for these methods, unlike the property entries below, which name
		// each member explicitly.
		addMember(l,Find);
		addMember(l,FindChild);
		addMember(l,GetChild);
		addMember(l,GetEnumerator);
		addMember(l,InverseTransformPoint);
		addMember(l,LookAt);
		addMember(l,SetParent);
		addMember(l,TransformDirection);
		addMember(l,TransformPoint);
		// childCount, localToWorldMatrix, lossyScale, root and worldToLocalMatrix get a null
		// setter and stay read-only; the other properties pair a getter with a setter.
		addMember(l,"childCount",get_childCount,null,true);
		addMember(l,"eulerAngles",get_eulerAngles,set_eulerAngles,true);
		addMember(l,"forward",get_forward,set_forward,true);
		addMember(l,"hasChanged",get_hasChanged,set_hasChanged,true);
		addMember(l,"localEulerAngles",get_localEulerAngles,set_localEulerAngles,true);
		addMember(l,"localPosition",get_localPosition,set_localPosition,true);
		addMember(l,"localRotation",get_localRotation,set_localRotation,true);
		addMember(l,"localScale",get_localScale,set_localScale,true);
		addMember(l,"localToWorldMatrix",get_localToWorldMatrix,null,true);
		addMember(l,"lossyScale",get_lossyScale,null,true);
		addMember(l,"parent",get_parent,set_parent,true);
		addMember(l,"position",get_position,set_position,true);
		addMember(l,"root",get_root,null,true);
		addMember(l,"rotation",get_rotation,set_rotation,true);
		addMember(l,"worldToLocalMatrix",get_worldToLocalMatrix,null,true);
		// No constructor is supplied here, unlike the value types in this document, and
		// typeof(UnityEngine.Component) is passed as the base type.
		createTypeMetatable(l,null, typeof(UnityEngine.Transform),typeof(UnityEngine.Component));
	}
}
