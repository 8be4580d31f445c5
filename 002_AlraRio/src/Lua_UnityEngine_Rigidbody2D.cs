/*
 * Lets Lua scripts drive a 2D physics body. Every wrapper takes the Rigidbody2D from stack slot 1
 * through checkSelf, reads any further arguments from slot 2 on, forwards the call to the engine
 * and pushes at most one result. Each returns the number of Lua values it pushed: 1 for queries
 * and getters, 0 for actions and setters. Enum values cross the boundary as plain integers through
 * pushEnum and checkEnum. reg must run on a Lua state before scripts use the type. It binds each
 * wrapper by name and names Component as the parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Rigidbody2D : LuaObject
{
	/// <summary>
	/// Chooses between the two AddForce overloads by argument types. A Lua call rb:AddForce(v,
	/// mode) leaves self in slot 1, v in slot 2 and mode in slot 3, so argc is 3 and matching
	/// starts at slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddForce(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The form with a force mode is tried before the vector-only form. That second form
			// handles calls that pass only a vector and leaves the mode to AddForce's default.
			if(matchType(l,argc,2,typeof(UnityEngine.Vector2),typeof(UnityEngine.ForceMode2D)))
			{
				// The cast throws if slot 1 holds another kind of object, and the catch below
				// turns that into a Lua error.
				UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
				UnityEngine.Vector2 a1;
				checkType(l,2,out a1);
				UnityEngine.ForceMode2D a2;
				checkEnum(l,3,out a2);
				self.AddForce(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(UnityEngine.Vector2)))
			{
				UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
				UnityEngine.Vector2 a1;
				checkType(l,2,out a1);
				self.AddForce(a1);
				return 0;
			}
			// Reached when neither argument pattern matches, for example when a string is passed
			// where the vector should be.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			// Any exception from the argument checks or from the engine is raised in Lua as an
			// error carrying the full exception text, instead of propagating out of the callback.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes the force vector in slot 2, the world point where it acts in slot 3 and the mode in
	/// slot 4. The mode is read unconditionally, so this wrapper offers no form without it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddForceAtPosition(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			UnityEngine.Vector2 a1;
			checkType(l,2,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,3,out a2);
			UnityEngine.ForceMode2D a3;
			checkEnum(l,4,out a3);
			self.AddForceAtPosition(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Forwards a force given in the body's local space. Like AddForceAtPosition, it reads the mode
	/// unconditionally.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddRelativeForce(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			UnityEngine.Vector2 a1;
			checkType(l,2,out a1);
			UnityEngine.ForceMode2D a2;
			checkEnum(l,3,out a2);
			self.AddRelativeForce(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The torque is a single float in slot 2, and the mode is in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddTorque(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			UnityEngine.ForceMode2D a2;
			checkEnum(l,3,out a2);
			self.AddTorque(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes one boolean. IsSleeping below works the same way for the sleeping state.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsAwake(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			var ret=self.IsAwake();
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
	static public int IsSleeping(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			var ret=self.IsSleeping();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Moves the body to the Vector2 in slot 2 through the physics step. In contrast, set_position
	/// below writes the position directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MovePosition(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			UnityEngine.Vector2 a1;
			checkType(l,2,out a1);
			self.MovePosition(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The target angle in slot 2 is a float in degrees, the same unit as the rotation property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveRotation(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.MoveRotation(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sleep and WakeUp take no arguments besides self and push nothing, so they return 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Sleep(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			self.Sleep();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WakeUp(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			self.WakeUp();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_angularDrag(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			pushValue(l,self.angularDrag);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Like every setter here, this one reads the new value from slot 2, after self in slot 1, and
	/// pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_angularDrag(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.angularDrag=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_angularVelocity(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			pushValue(l,self.angularVelocity);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_angularVelocity(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.angularVelocity=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bodyType(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			// Lua receives the integer value of the enum, not its name.
			pushEnum(l,(int)self.bodyType);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bodyType(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			UnityEngine.RigidbodyType2D v;
			// checkEnum turns the Lua value in slot 2 back into RigidbodyType2D before it is
			// assigned.
			checkEnum(l,2,out v);
			self.bodyType=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_centerOfMass(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			// centerOfMass is in the body's local space. The world-space value comes from
			// get_worldCenterOfMass, which has no setter.
			pushValue(l,self.centerOfMass);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_centerOfMass(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			self.centerOfMass=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_constraints(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			// RigidbodyConstraints2D is a flags enum, so the pushed integer can combine bits. For
			// example, freezing X position (1) together with rotation (4) pushes 5.
			pushEnum(l,(int)self.constraints);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_constraints(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			UnityEngine.RigidbodyConstraints2D v;
			// Accepts a combined integer, so a Lua caller can set several constraints at once by
			// adding their flag values.
			checkEnum(l,2,out v);
			self.constraints=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_drag(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			pushValue(l,self.drag);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_drag(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.drag=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_freezeRotation(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			pushValue(l,self.freezeRotation);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_freezeRotation(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.freezeRotation=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// gravityScale multiplies the global 2D gravity for this body alone, and 0 turns gravity off
	/// for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gravityScale(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			pushValue(l,self.gravityScale);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gravityScale(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.gravityScale=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_inertia(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			pushValue(l,self.inertia);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_inertia(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.inertia=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isKinematic(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			pushValue(l,self.isKinematic);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isKinematic(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isKinematic=v;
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
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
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
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			// Writes the position directly, unlike MovePosition above.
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
	static public int get_rotation(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			// rotation is a single float angle in degrees.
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
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Single v;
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
	static public int get_sharedMaterial(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			pushValue(l,self.sharedMaterial);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sharedMaterial(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			UnityEngine.PhysicsMaterial2D v;
			checkType(l,2,out v);
			self.sharedMaterial=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_simulated(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			// When this is false, the body takes no part in the physics simulation.
			pushValue(l,self.simulated);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_simulated(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.simulated=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_velocity(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			// Vector2 is a struct, so Lua receives a snapshot. Changing its fields in Lua does not
			// alter the body until the whole vector is assigned back through set_velocity.
			pushValue(l,self.velocity);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_velocity(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			self.velocity=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only: reg registers this property with a null setter, so Lua cannot assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_worldCenterOfMass(IntPtr l)
	{
		try
		{
			UnityEngine.Rigidbody2D self=(UnityEngine.Rigidbody2D)checkSelf(l);
			pushValue(l,self.worldCenterOfMass);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Methods are added by delegate alone, while properties pair a name with a getter and a
	/// setter. The final true marks them as instance members; the static Screen and Time wrappers
	/// pass false instead.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Rigidbody2D");
		addMember(l,AddForce);
		addMember(l,AddForceAtPosition);
		addMember(l,AddRelativeForce);
		addMember(l,AddTorque);
		addMember(l,IsAwake);
		addMember(l,IsSleeping);
		addMember(l,MovePosition);
		addMember(l,MoveRotation);
		addMember(l,Sleep);
		addMember(l,WakeUp);
		addMember(l,"angularDrag",get_angularDrag,set_angularDrag,true);
		addMember(l,"angularVelocity",get_angularVelocity,set_angularVelocity,true);
		addMember(l,"bodyType",get_bodyType,set_bodyType,true);
		addMember(l,"centerOfMass",get_centerOfMass,set_centerOfMass,true);
		addMember(l,"constraints",get_constraints,set_constraints,true);
		addMember(l,"drag",get_drag,set_drag,true);
		addMember(l,"freezeRotation",get_freezeRotation,set_freezeRotation,true);
		addMember(l,"gravityScale",get_gravityScale,set_gravityScale,true);
		addMember(l,"inertia",get_inertia,set_inertia,true);
		addMember(l,"isKinematic",get_isKinematic,set_isKinematic,true);
		addMember(l,"position",get_position,set_position,true);
		addMember(l,"rotation",get_rotation,set_rotation,true);
		addMember(l,"sharedMaterial",get_sharedMaterial,set_sharedMaterial,true);
		addMember(l,"simulated",get_simulated,set_simulated,true);
		addMember(l,"velocity",get_velocity,set_velocity,true);
		addMember(l,"worldCenterOfMass",get_worldCenterOfMass,null,true);
		// No constructor is passed, so Lua cannot create a Rigidbody2D through this table.
		// Component is named as the parent type.
		createTypeMetatable(l,null, typeof(UnityEngine.Rigidbody2D),typeof(UnityEngine.Component));
	}
}
