/*
 * Registers a fixed set of UnityEngine types with a Lua state, one reg call per type. The class is
 * marked as a binder in the same way as BindManual, but with argument 0 instead of 4.
 */
using SLua;
using System;
namespace SLua
{
	[LuaBinder(0)]
	public class BindUnity
	{
		/// <summary>
		/// Base types come before the types derived from them, for example Object, then Component,
		/// then Behaviour, then MonoBehaviour, and Renderer before MeshRenderer.
		/// </summary>
		public static void Bind(IntPtr l)
		{
			Lua_UnityEngine_RuntimePlatform.reg(l);
			Lua_UnityEngine_SystemInfo.reg(l);
			Lua_UnityEngine_WaitForSeconds.reg(l);
			Lua_UnityEngine_Profiler.reg(l);
			Lua_UnityEngine_Object.reg(l);
			Lua_UnityEngine_Component.reg(l);
			Lua_UnityEngine_MeshFilter.reg(l);
			Lua_UnityEngine_Mesh.reg(l);
			Lua_UnityEngine_Renderer.reg(l);
			Lua_UnityEngine_Screen.reg(l);
			Lua_UnityEngine_MeshRenderer.reg(l);
			Lua_UnityEngine_LayerMask.reg(l);
			Lua_UnityEngine_Vector2.reg(l);
			Lua_UnityEngine_Vector3.reg(l);
			Lua_UnityEngine_Color.reg(l);
			Lua_UnityEngine_Quaternion.reg(l);
			Lua_UnityEngine_Vector4.reg(l);
			Lua_UnityEngine_Ray.reg(l);
			Lua_UnityEngine_Resources.reg(l);
			Lua_UnityEngine_TextAsset.reg(l);
			Lua_UnityEngine_Shader.reg(l);
			Lua_UnityEngine_Material.reg(l);
			Lua_UnityEngine_WWW.reg(l);
			Lua_UnityEngine_Application.reg(l);
			Lua_UnityEngine_Behaviour.reg(l);
			Lua_UnityEngine_Camera.reg(l);
			Lua_UnityEngine_MonoBehaviour.reg(l);
			Lua_UnityEngine_Touch.reg(l);
			Lua_UnityEngine_Input.reg(l);
			Lua_UnityEngine_GameObject.reg(l);
			Lua_UnityEngine_Transform.reg(l);
			Lua_UnityEngine_Time.reg(l);
			Lua_UnityEngine_PlayerPrefs.reg(l);
			Lua_UnityEngine_Physics.reg(l);
			Lua_UnityEngine_BoxCollider.reg(l);
			Lua_UnityEngine_Physics2D.reg(l);
			Lua_UnityEngine_Rigidbody2D.reg(l);
			Lua_UnityEngine_AudioClip.reg(l);
			Lua_UnityEngine_AudioSource.reg(l);
			Lua_UnityEngine_WebCamDevice.reg(l);
			Lua_UnityEngine_WebCamTexture.reg(l);
			// Enum types such as WrapMode, KeyCode, FontStyle and ScreenOrientation are registered
			// through the same reg calls as classes.
			Lua_UnityEngine_WrapMode.reg(l);
			Lua_UnityEngine_Animation.reg(l);
			Lua_UnityEngine_KeyCode.reg(l);
			Lua_UnityEngine_FontStyle.reg(l);
			Lua_UnityEngine_ScreenOrientation.reg(l);
		}
	}
}
