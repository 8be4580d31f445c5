/*
 * Binds UnityEngine.Material for Lua. It covers construction from a shader or from another
 * material, per-name property getters and setters, and the main color, texture, offset, scale,
 * render queue and shader as Lua properties. Instance wrappers take the material from stack slot 1
 * through checkSelf and read their arguments from slot 2 onward. Methods with several C# overloads
 * test the argument types with matchType and take the first overload that fits. When none fits,
 * they raise a Lua error. reg names UnityEngine.Object as the parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Material : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// argc is the full stack height. matchType checks types starting at slot 2, so slot 1
			// takes no part in choosing the overload.
			int argc=LuaDLL.lua_gettop(l);
			// A Shader argument builds a material that uses that shader, and a Material argument
			// copies that material. Any other argument, or none at all, falls through to the error
			// below.
			if(matchType(l,argc,2,typeof(UnityEngine.Shader)))
			{
				UnityEngine.Shader a1;
				checkType(l,2,out a1);
				var ret=new UnityEngine.Material(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(UnityEngine.Material)))
			{
				UnityEngine.Material a1;
				checkType(l,2,out a1);
				var ret=new UnityEngine.Material(a1);
				pushValue(l,ret);
				return 1;
			}
			// Reached when no overload matched. The message does not name the argument, so check
			// the count and types in the Lua call.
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
	static public int CopyPropertiesFromMaterial(IntPtr l)
	{
		try
		{
			// Overwrites this material's property values with those of the argument and leaves its
			// shader unchanged.
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			UnityEngine.Material a1;
			checkType(l,2,out a1);
			self.CopyPropertiesFromMaterial(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetColor(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// If the shader lacks the named property, Unity logs an error and returns a default
			// color. Test an uncertain name with HasProperty first.
			var ret=self.GetColor(a1);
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
	static public int GetTexture(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetTexture(a1);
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
	static public int GetTextureOffset(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Offset and scale are kept per texture property. The main* properties below are
			// shortcuts for the main texture.
			var ret=self.GetTextureOffset(a1);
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
	static public int GetTextureScale(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetTextureScale(a1);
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
	static public int HasProperty(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Returns false when the name is missing, without logging, so it is the check to run
			// before the Get methods.
			var ret=self.HasProperty(a1);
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
	static public int SetColor(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// A property can be named by a string or by its integer id, and the string form is
			// tried first. Both forms need a Color in slot 3.
			if(matchType(l,argc,2,typeof(System.String),typeof(UnityEngine.Color)))
			{
				UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				UnityEngine.Color a2;
				checkType(l,3,out a2);
				self.SetColor(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.Int32),typeof(UnityEngine.Color)))
			{
				UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
				System.Int32 a1;
				checkType(l,2,out a1);
				UnityEngine.Color a2;
				checkType(l,3,out a2);
				self.SetColor(a1,a2);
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
	static public int SetFloat(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Single a2;
			// Lua numbers are doubles and are narrowed to Single here, so 0.1 is stored as the
			// nearest float, about 0.100000001.
			checkType(l,3,out a2);
			self.SetFloat(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTexture(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Uses the same dispatch as SetColor: the texture property is named by a string, tried
			// first, or by its integer id.
			if(matchType(l,argc,2,typeof(System.String),typeof(UnityEngine.Texture)))
			{
				UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				UnityEngine.Texture a2;
				checkType(l,3,out a2);
				self.SetTexture(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.Int32),typeof(UnityEngine.Texture)))
			{
				UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
				System.Int32 a1;
				checkType(l,2,out a1);
				UnityEngine.Texture a2;
				checkType(l,3,out a2);
				self.SetTexture(a1,a2);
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
	static public int SetTextureOffset(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.Vector2 a2;
			// Offset is in UV units, so 0.5 on x moves the texture by half its width.
			checkType(l,3,out a2);
			self.SetTextureOffset(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextureScale(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,3,out a2);
			// Scale multiplies the UVs, so (2,2) tiles the texture twice in each direction.
			self.SetTextureScale(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetVector(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.Vector4 a2;
			// Takes a Vector4, so all four components are passed to the shader.
			checkType(l,3,out a2);
			self.SetVector(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_color(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			// color and mainTexture are shortcuts for the shader's main color and main texture
			// properties.
			pushValue(l,self.color);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_color(IntPtr l)
	{
		try
		{
			// Setters take the material from slot 1 and the new value from slot 2.
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.color=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mainTexture(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			pushValue(l,self.mainTexture);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mainTexture(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			UnityEngine.Texture v;
			checkType(l,2,out v);
			self.mainTexture=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mainTextureOffset(IntPtr l)
	{
		try
		{
			// Applies only to the main texture. Other texture properties use GetTextureOffset with
			// a name.
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			pushValue(l,self.mainTextureOffset);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mainTextureOffset(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			self.mainTextureOffset=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mainTextureScale(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			pushValue(l,self.mainTextureScale);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mainTextureScale(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			self.mainTextureScale=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_renderQueue(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			// A value of -1 means the shader's own queue is used, and higher queues draw later.
			pushValue(l,self.renderQueue);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_renderQueue(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			System.Int32 v;
			// The integer is passed to Unity unchanged. Set -1 to fall back to the shader's queue.
			checkType(l,2,out v);
			self.renderQueue=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shader(IntPtr l)
	{
		try
		{
			// Pushes the shader currently assigned to this material.
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			pushValue(l,self.shader);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shader(IntPtr l)
	{
		try
		{
			UnityEngine.Material self=(UnityEngine.Material)checkSelf(l);
			UnityEngine.Shader v;
			checkType(l,2,out v);
			self.shader=v;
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
		getTypeTable(l,"UnityEngine.Material");
		addMember(l,CopyPropertiesFromMaterial);
		addMember(l,GetColor);
		addMember(l,GetTexture);
		addMember(l,GetTextureOffset);
		addMember(l,GetTextureScale);
		addMember(l,HasProperty);
		addMember(l,SetColor);
		addMember(l,SetFloat);
		addMember(l,SetTexture);
		addMember(l,SetTextureOffset);
		addMember(l,SetTextureScale);
		addMember(l,SetVector);
		// The final true marks these as per-instance properties. Each has both a getter and a
		// setter, so all six are writable from Lua.
		addMember(l,"color",get_color,set_color,true);
		addMember(l,"mainTexture",get_mainTexture,set_mainTexture,true);
		addMember(l,"mainTextureOffset",get_mainTextureOffset,set_mainTextureOffset,true);
		addMember(l,"mainTextureScale",get_mainTextureScale,set_mainTextureScale,true);
		addMember(l,"renderQueue",get_renderQueue,set_renderQueue,true);
		addMember(l,"shader",get_shader,set_shader,true);
		// Registers the constructor and names UnityEngine.Object as the parent type.
		createTypeMetatable(l,constructor, typeof(UnityEngine.Material),typeof(UnityEngine.Object));
	}
}
