/*
 * Binds UnityEngine.Camera for Lua. It provides manual rendering, conversions between world,
 * screen and viewport space, and rays from screen or viewport points. It also offers static
 * lookups of the main, current and all cameras, and read-write projection, clearing, culling,
 * viewport and target settings. Instance callbacks take the camera from slot 1 through checkSelf
 * and a Vector3 or new value from slot 2, call Unity, and push at most one result. Enum properties
 * cross as integers through pushEnum and checkEnum. reg marks the static lookups with false and
 * everything else with true, and gives Behaviour as the parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Camera : LuaObject
{
	/// <summary>
	/// Draws one frame from this camera at once, into targetTexture when one is set, and pushes
	/// nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Render(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			self.Render();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 is a screen point in pixels with its origin at the bottom-left and z ignored. The ray
	/// starts on the near plane and passes through that pixel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScreenPointToRay(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			var ret=self.ScreenPointToRay(a1);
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
	/// Divides by the pixel size, so on a 1920 by 1080 camera the point (960,540) becomes
	/// (0.5,0.5); z passes through unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScreenToViewportPoint(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			var ret=self.ScreenToViewportPoint(a1);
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
	/// z gives the distance from the camera in world units. With z at 0 on a perspective camera,
	/// every screen point maps to the camera position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScreenToWorldPoint(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			var ret=self.ScreenToWorldPoint(a1);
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
	/// Viewport coordinates run from 0 to 1 starting at the bottom-left, so (0.5,0.5) casts through
	/// the centre of the view.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ViewportPointToRay(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			var ret=self.ViewportPointToRay(a1);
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
	/// The inverse of ScreenToViewportPoint: (0.25,0.5) on a 1920 by 1080 camera gives (480,540).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ViewportToScreenPoint(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			var ret=self.ViewportToScreenPoint(a1);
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
	/// As with ScreenToWorldPoint, z is the distance in front of the camera.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ViewportToWorldPoint(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			var ret=self.ViewportToWorldPoint(a1);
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
	/// Returns pixels plus z as the distance in front of the camera. A negative z means the point
	/// is behind it, where x and y are not meaningful.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WorldToScreenPoint(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			var ret=self.WorldToScreenPoint(a1);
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
	/// Points inside the view give x and y between 0 and 1 and a positive z, which makes this a
	/// common visibility test.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WorldToViewportPoint(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			var ret=self.WorldToViewportPoint(a1);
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
	/// Static, so there is no checkSelf; pushes the array of enabled cameras in the scene.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_allCameras(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Camera.allCameras);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the current ratio, so an 800 by 600 view gives about 1.33.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_aspect(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.aspect);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// aspect is width divided by height; setting 16/9, about 1.78, overrides the ratio Unity
	/// computes from the screen.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_aspect(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.aspect=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_backgroundColor(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.backgroundColor);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Used only when clearFlags clears to a solid colour.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_backgroundColor(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.backgroundColor=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushed as the integer value of CameraClearFlags.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clearFlags(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushEnum(l,(int)self.clearFlags);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkEnum turns the Lua number into CameraClearFlags, so Lua passes the enum's integer
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clearFlags(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.CameraClearFlags v;
			checkEnum(l,2,out v);
			self.clearFlags=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cullingMask(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.cullingMask);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A bitmask of layers. To draw only layer 8, set 1 shifted left 8 places, which is 256; -1
	/// draws every layer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cullingMask(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.cullingMask=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static; Unity sets it only during a camera's rendering callbacks, so outside them it is
	/// null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_current(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Camera.current);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_depth(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.depth);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Cameras with a lower depth render first, so a camera with depth 1 draws over one with depth
	/// 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_depth(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.depth=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_farClipPlane(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.farClipPlane);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Geometry beyond this distance from the camera is not drawn; the value has to stay greater
	/// than nearClipPlane.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_farClipPlane(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.farClipPlane=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fieldOfView(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.fieldOfView);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Vertical field of view in degrees, used only by perspective cameras.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fieldOfView(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.fieldOfView=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static lookup of the first enabled camera tagged MainCamera; Unity returns null when there
	/// is none.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_main(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Camera.main);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_nearClipPlane(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.nearClipPlane);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Nothing closer than this distance is drawn, and a perspective camera needs it above zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_nearClipPlane(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.nearClipPlane=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_orthographic(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.orthographic);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// True switches to orthographic projection, after which orthographicSize takes the place of
	/// fieldOfView.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_orthographic(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.orthographic=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_orthographicSize(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.orthographicSize);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Half the vertical view height in world units: a size of 5 shows 10 units top to bottom, and
	/// with aspect 1.6 that is 16 units across.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_orthographicSize(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.orthographicSize=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pixelRect(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.pixelRect);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// pixelRect is in pixels while rect is normalised. On a 1920 by 1080 screen, a rect of
	/// (0,0,0.5,1) equals a pixelRect of (0,0,960,1080).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pixelRect(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Rect v;
			checkType(l,2,out v);
			self.pixelRect=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rect(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.rect);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// rect values run from 0 to 1 starting at the bottom-left of the screen, as used for split
	/// screen or insets.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rect(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.Rect v;
			checkType(l,2,out v);
			self.rect=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushed as an integer, so Lua compares it against the enum's numeric values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_renderingPath(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushEnum(l,(int)self.renderingPath);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkEnum turns the number from Lua into a RenderingPath.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_renderingPath(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.RenderingPath v;
			checkEnum(l,2,out v);
			self.renderingPath=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unity gives null when the camera renders to the screen.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_targetTexture(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushValue(l,self.targetTexture);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// With a RenderTexture assigned, the camera draws into it instead of the screen; assigning
	/// null returns output to the screen.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_targetTexture(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.RenderTexture v;
			checkType(l,2,out v);
			self.targetTexture=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_transparencySortMode(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			pushEnum(l,(int)self.transparencySortMode);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Chooses how transparent objects are ordered, for example by distance along the view axis for
	/// orthographic 2D scenes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_transparencySortMode(IntPtr l)
	{
		try
		{
			UnityEngine.Camera self=(UnityEngine.Camera)checkSelf(l);
			UnityEngine.TransparencySortMode v;
			checkEnum(l,2,out v);
			self.transparencySortMode=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// allCameras, current and main pass false because their getters read static members; the
	/// instance properties pass true.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Camera");
		addMember(l,Render);
		addMember(l,ScreenPointToRay);
		addMember(l,ScreenToViewportPoint);
		addMember(l,ScreenToWorldPoint);
		addMember(l,ViewportPointToRay);
		addMember(l,ViewportToScreenPoint);
		addMember(l,ViewportToWorldPoint);
		addMember(l,WorldToScreenPoint);
		addMember(l,WorldToViewportPoint);
		addMember(l,"allCameras",get_allCameras,null,false);
		addMember(l,"aspect",get_aspect,set_aspect,true);
		addMember(l,"backgroundColor",get_backgroundColor,set_backgroundColor,true);
		addMember(l,"clearFlags",get_clearFlags,set_clearFlags,true);
		addMember(l,"cullingMask",get_cullingMask,set_cullingMask,true);
		addMember(l,"current",get_current,null,false);
		addMember(l,"depth",get_depth,set_depth,true);
		addMember(l,"farClipPlane",get_farClipPlane,set_farClipPlane,true);
		addMember(l,"fieldOfView",get_fieldOfView,set_fieldOfView,true);
		addMember(l,"main",get_main,null,false);
		addMember(l,"nearClipPlane",get_nearClipPlane,set_nearClipPlane,true);
		addMember(l,"orthographic",get_orthographic,set_orthographic,true);
		addMember(l,"orthographicSize",get_orthographicSize,set_orthographicSize,true);
		addMember(l,"pixelRect",get_pixelRect,set_pixelRect,true);
		addMember(l,"rect",get_rect,set_rect,true);
		addMember(l,"renderingPath",get_renderingPath,set_renderingPath,true);
		addMember(l,"targetTexture",get_targetTexture,set_targetTexture,true);
		addMember(l,"transparencySortMode",get_transparencySortMode,set_transparencySortMode,true);
		// No constructor is given, and Behaviour is registered as the parent type.
		createTypeMetatable(l,null, typeof(UnityEngine.Camera),typeof(UnityEngine.Behaviour));
	}
}
