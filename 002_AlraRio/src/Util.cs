/*
 * Static helpers for the Lua bridge and game code. They cover native logging, array compaction,
 * and recursive walks over GameObject trees for layers, render queues and UI rects. A
 * ComponentCollector attached to each object caches its sprites, particles, animators, trails and
 * audio for the effect helpers. Other helpers cover time formatting, raw Lua stack calls, file
 * writes that show a quit dialog on failure, and hex encoding.
 */
using System;
using SLua;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;
using ArielSimpleJSON;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using LuaInterface;

[CustomLuaClass]
public class Util {
	private const string SPADLL = "slua";

	public delegate void LogCallback(int audioItemId, string content);
	private static Action _callback1;
	private static Action _callback2;

	/// <summary>
	/// The three log entry points are imported from the native slua library with cdecl; the public
	/// wrappers pass category and text through unchanged.
	/// </summary>
	[DllImport(SPADLL, CallingConvention = CallingConvention.Cdecl)]
	private static extern void Native_LogInfo(string category, string content);

	[DllImport(SPADLL, CallingConvention = CallingConvention.Cdecl)]
	private static extern void Native_LogWarn(string category, string content);

	[DllImport(SPADLL, CallingConvention = CallingConvention.Cdecl)]
	private static extern void Native_LogError(string category, string content);

	public static void LogInfo(string category, string content)
	{
		Native_LogInfo(category, content);
	}

	public static void LogWarn(string category, string content)
	{
		Native_LogWarn(category, content);
	}

	public static void LogError(string category, string content)
	{
		Native_LogError(category, content);
	}

	[DoNotToLua]
	public static Bounds infiniteBounds = new Bounds(Vector3.zero, new Vector3(100000, 100000, 100000));

	// 删除会产生空洞的空素，不然会影响统计
	// 返回值：删除后的数组长度
	[DoNotToLua]
	public static int RemoveNullElement<T>(T[] val) where T : class
	{
		// Fills each null slot with the next non-null element and nulls that element's old slot,
		// keeping order. For [a, null, b, null] the array becomes [a, b, null, null] and 2 is
		// returned.
		int newlen = 0;
		for (int ii = 0; ii < val.Length; ++ii)
		{
			if (val[ii] == null)
			{
				for (int jj = ii + 1; jj < val.Length; ++jj)
				{
					if (val[jj] != null)
					{
						val[ii] = val[jj];
						val[jj] = null;
						newlen = ii + 1;
						break;
					}
				}
			}
			else
			{
				newlen = ii + 1;
			}
		}

		return newlen;
	}

	[DoNotToLua]
	public static void DestroyGameObject(GameObject go)
	{
		if (go == null)
		{
			return;
		}

		// Deactivating first hides the object at once, since Unity's Destroy takes effect only at
		// the end of the frame.
		go.SetActive(false);
		Object.Destroy(go);
	}

	private static Dictionary<Type, PropertyInfo> _AtlasPropertys = new Dictionary<Type, PropertyInfo>();

	[DoNotToLua]
	public static string GetGameObjectNameFromPathName(string fileName)
	{
		int index = fileName.LastIndexOf('/');

		// Only a slash after index 0 splits the path: "ui/panel" gives "panel", but "/panel" is
		// returned unchanged.
		if (index > 0)
		{
			return fileName.Substring(index + 1);
		}

		return fileName;
	}

	[DoNotToLua]
	public static void SetSceneLayer(GameObject go, SceneLayerID layerID)
	{
		if (go == null)
		{
			return;
		}
		go.layer = (int)layerID;
		int count = go.transform.childCount;
		for (int i = 0; i < count; ++i)
		{
			// Recurses depth first, so every descendant gets the same layer.
			SetSceneLayer(go.transform.GetChild(i).gameObject, layerID);
		}
	}

	[DoNotToLua]
	public static void SetSceneLayer(GameObject go, int layerID)
	{
		if (go == null)
		{
			return;
		}

		go.layer = layerID;
		int count = go.transform.childCount;
		for (int i = 0; i < count; ++i)
		{
			SetSceneLayer(go.transform.GetChild(i).gameObject, layerID);
		}
	}

	[DoNotToLua]
	public static void SetAlpha(GameObject go, float alpha, bool goChanged = false)
	{
		if (go == null)
		{
			return;
		}

		// goChanged forces the collector to gather its components again, for when the hierarchy
		// has changed.
		var collector = Util.GetGameObjectComponentCollector(go, goChanged);
		SpriteRenderer[] sprites = collector.spriteRenderers;
		for (int i = 0, count = sprites.Length; i < count; ++i)
		{
			// Reading material makes a per-renderer copy, which is registered with the collector
			// so it is destroyed later.
			var material = sprites[i].material;
			Color c = material.color;
			c.a = alpha;
			material.color = c;
			collector.AddMaterialToDestroy(material);
		}
	}

	[DoNotToLua]
	public static void SetBlendColor(GameObject go, Color blendColor, bool goChanged = false)
	{
		if (go == null)
		{
			return;
		}

		var collector = Util.GetGameObjectComponentCollector(go, goChanged);
		SpriteRenderer[] sprites = collector.spriteRenderers;
		for (int i = 0, count = sprites.Length; i < count; ++i)
		{
			if (sprites[i].material != null)
			{
				var material = sprites[i].material;
				material.SetColor("_BlendColor", blendColor);
				collector.AddMaterialToDestroy(material);
			}
		}
	}

	[DoNotToLua]
	public static bool CheckRenderQueue(GameObject go, int queueID)
	{
		// There is no null check on go; every material on the object and its descendants must
		// match, and the first mismatch returns false.
		if (go.GetComponent<Renderer>() != null)
		{
			Material[] materials = go.GetComponent<Renderer>().sharedMaterials;
			for (int i = 0, count = materials.Length; i < count; ++i)
			{
				if (materials[i].renderQueue != queueID)
				{
					return false;
				}
			}
		}

		int childCount = go.transform.childCount;
		for (int i = 0; i < childCount; ++i)
		{
			if (!CheckRenderQueue(go.transform.GetChild(i).gameObject, queueID))
			{
				return false;
			}
		}
		return true;
	}

	[DoNotToLua]
	public static void SetRenderQueue(GameObject go, int renderQueue, bool cloneMat)
	{
		// 修改物体本身
		if (go.GetComponent<Renderer>() != null)
		{
			int elementCount = go.GetComponent<Renderer>().sharedMaterials.Length;
			if (elementCount > 0)
			{

				if (cloneMat)
				{
					// materials gives per-renderer copies, so only this renderer changes.
					// sharedMaterials changes the material assets themselves, which affects every
					// renderer using them.
					Material[] materials = go.GetComponent<Renderer>().materials;
					for (int i = 0; i < elementCount; ++i)
					{
						materials[i].renderQueue = renderQueue;
					}
					go.GetComponent<Renderer>().materials = materials;
				}
				else
				{
					Material[] materials = go.GetComponent<Renderer>().sharedMaterials;
					for (int i = 0; i < elementCount; ++i)
					{
						materials[i].renderQueue = renderQueue;
					}
					go.GetComponent<Renderer>().sharedMaterials = materials;
				}
			}
		}

		// 修改孩子节点
		int childCount = go.transform.childCount;
		for (int i = 0; i < childCount; ++i)
		{
			SetRenderQueue(go.transform.GetChild(i).gameObject, renderQueue, cloneMat);
		}
	}

	[DoNotToLua]
	public static SpriteRenderer[] GetGameObjectSpriteRenderers(GameObject go, bool forceReCollect = false)
	{
		SpriteRendererCollector src = go.GetComponent<SpriteRendererCollector>();
		if (src == null)
		{
			// Added once, hidden from the inspector and left unsaved; later calls reuse it and
			// Reset it only when forceReCollect is set.
			src = go.AddComponent<SpriteRendererCollector>();
			src.hideFlags = HideFlags.HideInInspector | HideFlags.HideAndDontSave;
		}
		else
		{
			if (forceReCollect)
			{
				src.Reset();
			}
		}

		return src.spriteRenderers;
	}

	[DoNotToLua]
	public static ComponentCollector GetGameObjectComponentCollector(GameObject go, bool forceReCollect = false)
	{
		ComponentCollector cc = go.GetComponent<ComponentCollector>();
		if (cc == null)
		{
			cc = go.AddComponent<ComponentCollector>();
			cc.hideFlags = HideFlags.HideInInspector | HideFlags.HideAndDontSave;
		}
		else
		{
			if (forceReCollect)
			{
				cc.Reset();
			}
		}

		return cc;
	}

	[DoNotToLua]
	public static void ResetGameObjectComponentCollector(GameObject go)
	{
		ComponentCollector cc = go.GetComponent<ComponentCollector>();
		if (cc != null)
		{
			cc.Reset();
		}
	}

	[DoNotToLua]
	public static void PlayAnimator(Animator anim, string aniName)
	{
		if (anim != null)
		{
			// If the state is already current, the trigger is set instead of calling Play again.
			if (anim.GetCurrentAnimatorStateInfo(0).IsName(aniName))
			{
				anim.SetTrigger(aniName);
			}
			else
			{
				anim.Play(aniName);
			}
		}
	}

	[DoNotToLua]
	public static string CombinePath(string path1, string path2)
	{
		// An empty or null side returns the other side. Otherwise separators at the join are
		// trimmed: "a/" and "\b" give "a/b".
		if (path1 == string.Empty || path1 == null) return path2;
		if (path2 == string.Empty || path2 == null) return path1;
		path1 = path1.TrimEnd(new[] { '/', '\\' });
		path2 = path2.TrimStart(new[] { '/', '\\' });
		return path1 + "/" + path2;
	}

	[DoNotToLua]
	public static void SetAnimSpeed(GameObject go, float speed, bool goChanged = false)
	{
		if (go == null)
		{
			return;
		}

		var collector = Util.GetGameObjectComponentCollector(go, goChanged);
		// A speed at or below 0.00001 pauses the particles; a higher speed resumes only paused
		// ones. Animators get the speed either way.
		if (speed <= 0.00001f)
		{
			ParticleSystem[] effectArray = collector.particleSystems;
			foreach (var effect in effectArray)
			{
				effect.Pause();
			}
		}
		else
		{
			ParticleSystem[] effectArray = collector.particleSystems;
			foreach (var effect in effectArray)
			{
				if (effect.isPaused)
				{
					effect.Play();
				}
			}
		}

		Animator[] animArray = collector.animators;
		foreach (var anim in animArray)
		{
			anim.speed = speed;
		}
	}

	[DoNotToLua]
	public static void PlayParticleSystems(GameObject go, ref float timeLen, bool goChanged = false)
	{
		var collector = Util.GetGameObjectComponentCollector(go, goChanged);
		ParticleSystem[] psArray = collector.particleSystems;
		foreach (var ps in psArray)
		{
			ps.Clear();
			ps.Play();
			ps.playbackSpeed = 1;
			// timeLen becomes the largest duration plus start delay; it is never lowered, so
			// callers pass 0 or a smaller floor.
			float newTimeLen = ps.duration + ps.startDelay;
			if (timeLen < newTimeLen)
			{
				timeLen = newTimeLen;
			}
		}

		Animator[] amArray = collector.animators;
		foreach (var am in amArray)
		{
			Util.PlayAnimator(am, "start");
			am.speed = 1;
		}

		// 这里因为trailRender的生命周期跟着gameobject(粒子效果)走, 而挂在psa上的trailRender的时间仅有psa的生命周期,
		// 使得特效销毁后残影会消失, 这里做了trailRender的脱离, 使其不受血量脚本的控制.
		// 注意: 目前的处理是新增gameobject替换了原来的trailRender, 可能会影响zebra,
		// 因为所有挂载到同一个gameobject节点下的children的trailRender都会被统一放置到这个新增的gameobject节点下
		TrailRenderer[] trList = collector.trailRenders;
		for (int i = 0; i < trList.Length; ++i)
		{
			TrailRenderer tr = trList[i];
			// Each trail is copied onto a new GameObject under the same parent, with the same
			// local transform. The old object is unparented and destroyed, and the new renderer
			// replaces it in the collector's array.
			GameObject trGO = new GameObject(tr.gameObject.name);
			TrailRenderer newTR = trGO.AddComponent<TrailRenderer>();
			newTR.time = tr.time;
			newTR.startWidth = tr.startWidth;
			newTR.endWidth = tr.endWidth;
			newTR.autodestruct = tr.autodestruct;
			newTR.sharedMaterials = tr.sharedMaterials;

			trGO.transform.parent = tr.transform.parent;
			trGO.transform.localPosition = tr.gameObject.transform.localPosition;
			trGO.transform.localRotation = tr.gameObject.transform.localRotation;
			trGO.transform.localScale = tr.gameObject.transform.localScale;
			tr.transform.parent = null;
			UnityEngine.Object.Destroy(tr.gameObject);
			trList[i] = newTR;
		}
	}


	[DoNotToLua]
	public static void StopParticleSystems(GameObject go)
	{
		var collector = Util.GetGameObjectComponentCollector(go);
		ParticleSystem[] psArray = collector.particleSystems;
		foreach (var ps in psArray)
		{
			ps.Stop();
			// Turning off playOnAwake stops these systems from restarting when reactivated.
			ps.playOnAwake = false;
		}

		Animator[] amArray = collector.animators;
		foreach (var am in amArray)
		{
			PlayAnimator(am, "stop");
		}

		var audios = collector.audioSources;
		foreach (var audio in audios)
		{
			audio.Stop();
		}
	}

	[DoNotToLua]
	public static void SetParticleSystemsFlipY(GameObject go, bool isRotationReverse)
	{
		var collector = Util.GetGameObjectComponentCollector(go);
		ParticleSystem[] psArray = collector.particleSystems;
		foreach (var ps in psArray)
		{
			// Each access to material yields this renderer's own instance, which is flipped or
			// reset and then handed to the collector for destruction.
			var mat = ps.GetComponent<Renderer>().material;
			if (isRotationReverse)
			{
				mat.mainTextureScale = Defines.TexFlipYScale;
				mat.mainTextureOffset = Defines.TexFlipYOffset;
				mat.SetTextureScale("_AlphaTex", Defines.TexFlipYScale);
				mat.SetTextureOffset("_AlphaTex", Defines.TexFlipYOffset);
			}
			else
			{
				mat.mainTextureScale = Vector2.one;
				mat.mainTextureOffset = Vector2.zero;
				mat.SetTextureScale("_AlphaTex", Vector2.one);
				mat.SetTextureOffset("_AlphaTex", Vector2.zero);
			}
			ps.GetComponent<Renderer>().material = mat;
			collector.AddMaterialToDestroy(ps.GetComponent<Renderer>().material);
		}
	}

	[DoNotToLua]
	public static string FormatTimeHasHour(int time)
	{
		// 3725 seconds gives 1 h, 2 min, 5 s, formatted as "01:02:05".
		int h = time / 3600;
		int m = (time % 3600) / 60;
		int s = time % 60;
		return DoubleTime(h) + ":" + DoubleTime(m) + ":" + DoubleTime(s);
	}

	[DoNotToLua]
	public static string FormatTime(int time)
	{
		// Minutes are not capped at 59: 6000 seconds gives "100:00".
		int m = time / 60;
		int s = time % 60;
		return DoubleTime(m) + ":" + DoubleTime(s);
	}

	[DoNotToLua]
	public static string DoubleTime(int time)
	{
		// Pads only single digits: 7 gives "07", 12 gives "12".
		return time > 9 ? time.ToString() : "0" + time;
	}

	[DoNotToLua]
	public static void SyncWWW(WWW www)
	{
		while (!www.isDone) System.Threading.Thread.Sleep(0);
	}

	[DoNotToLua]
	public static Component GetParentScriptObject(Component cmp, Type type)
	{
		if (cmp == null)
		{
			return null;
		}

		Component obj = cmp.GetComponent(type);
		if (obj != null)
		{
			return obj;
		}

		if (cmp.transform.parent == null)
		{
			return null;
		}
		// Walks up the parents until one has a component of that type; reaching the root without
		// one returns null.
		return GetParentScriptObject(cmp.transform.parent, type);
	}

	[DoNotToLua]
	public static void SetAudioVolume(GameObject go)
	{

	}

	[DoNotToLua]
	public static PropertyInfo GetAtlasProperty(object obj)
	{
		PropertyInfo property = null;
		if (_AtlasPropertys.TryGetValue(obj.GetType(), out property))
		{
			return property;
		}
		// A null result for types without an Atlas property is cached too, so the reflection
		// lookup runs once per type.
		property = obj.GetType().GetProperty("Atlas");
		_AtlasPropertys.Add(obj.GetType(), property);
		return property;
	}

	[DoNotToLua]
	public static void HideParticleSystems(GameObject go)
	{
		var collector = Util.GetGameObjectComponentCollector(go);
		var psArray = collector.particleSystems;
		foreach (var ps in psArray)
		{
			ps.gameObject.SetActive(false);
		}
	}

	[DoNotToLua]
	public static void LuaMethodCallV(LuaTable table, string funcName)
	{
		if (table == null)
		{
			return;
		}
		LuaFunction fun = table[funcName] as LuaFunction;
		if (fun == null)
		{
			return;
		}
		// The table is passed as the first argument, as with Lua's method-call syntax, and the
		// function reference is disposed after the call.
		fun.call(table);
		fun.Dispose();
	}

	[DoNotToLua]
	public static void LuaMethodCallV1<T>(LuaTable table, string funcName, T p1)
	{
		if (table == null)
		{
			return;
		}
		LuaFunction fun = table[funcName] as LuaFunction;
		if (fun == null)
		{
			return;
		}
		fun.call(table, p1);
		fun.Dispose();
	}

	[DoNotToLua]
	public static void LuaFunctionCallStackV(LuaFunction luaFunc, params int[] args)
	{
		IntPtr luaState = AppMain.LuaServer.luaState.L;
		// Calls only when the function belongs to the main Lua state; otherwise it logs and
		// returns.
		if (luaFunc.L != luaState)
		{
			Debug.LogError("Can't call lua function in bg thread");
			return;
		}

		// Stack layout: old top, then the errorReport handler, then the function and copies of
		// args.
		int oldTop = LuaInterface.LuaDLL.lua_gettop(luaState);
		LuaDLL.lua_pushcfunction(luaState, LuaState.errorReport);
		int errfunc = LuaDLL.lua_gettop(luaState);
		LuaDLL.lua_getref(luaState, luaFunc.Ref);

		if (!LuaDLL.lua_isfunction(luaState, -1))
		{
			LuaDLL.lua_pop(luaState, 1);
			throw new Exception("Not a function");
		}

		// Each arg is a stack index whose value is copied as an argument; indices must be
		// absolute, since the pushes above move relative ones.
		for (int i = 0; args != null && i < args.Length; ++i)
		{
			LuaDLL.lua_pushvalue(luaState, args[i]);
		}

		LuaDLL.lua_pcall(luaState, args.Length, LuaDLL.LUA_MULTRET, errfunc);
		// Restoring the old top removes the handler and any results or error message, so the
		// caller's stack is unchanged.
		LuaDLL.lua_settop(luaState, oldTop);

		return;
	}

	[DoNotToLua]
	public static void LuaFunctionCallR(LuaArchive luaArchive, string fnName, string codeBundleName)
	{
		IntPtr luaState = AppMain.LuaServer.luaState.L;
		LuaDLL.lua_pushcfunction(luaState, LuaState.errorReport);
		int errfunc = LuaDLL.lua_gettop(luaState);
		// On success the handler is removed and whatever RunFile left stays on the stack.
		int ret = luaArchive.RunFile(luaState, fnName, 0, errfunc);
		if (ret != 0)
		{
			string error = LuaDLL.lua_tostring(luaState, -1);
			UnityEngine.Debug.LogError(string.Format("LuaFunctionCallR wrong lua bundle:{0}, file:{1}, error:{2}", codeBundleName, fnName, error));
			// On failure the error is logged, the handler and message are removed, and nil is
			// pushed in their place.
			LuaDLL.lua_remove(luaState, errfunc);
			LuaDLL.lua_pop(luaState, 1);
			LuaDLL.lua_pushnil(luaState);
		}
		else
		{
			LuaDLL.lua_remove(luaState, errfunc);
		}
	}

	public static long CurrentUnixTimeMS()
	{
		// Milliseconds between local time and 1970-01-01 00:00 as an unzoned DateTime, less a
		// fixed 28,800,000 ms (eight hours).
		return (long)(DateTime.Now - new System.DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds - 28800000;
	}

	public static double GetTimeZoneOffset()
	{
		TimeZone zone = TimeZone.CurrentTimeZone;
		// The offset is taken at DateTime's default date (year 1). It returns 0 when the offset is
		// 28,800,000 ms, otherwise the offset in milliseconds.
		TimeSpan span = zone.GetUtcOffset(new System.DateTime());
		int test = 28800000;
		if ((int)span.TotalMilliseconds == test)
			return 0;
		else
			return span.TotalMilliseconds;
	}

	[DoNotToLua]
	public static void SetUIRectParentHasChanged(Transform go)
	{
		var rect = go.GetComponent<UIRect>();
		if (rect != null)
		{
			// Notifies this rect, then each descendant through recursion.
			rect.ParentHasChanged();
		}
		var tr = go.transform;
		int cnt = tr.childCount;
		for(int ii = 0 ; ii < cnt ; ++ii)
		{
			SetUIRectParentHasChanged(tr.GetChild(ii));
		}
	}

	// 同步创建目录
	[DoNotToLua]
	public static bool CreateDirectory(string dirPathName)
	{
		try
		{
			Directory.CreateDirectory(dirPathName);
			return true;
		}
		catch (Exception ex)
		{
			// Logs the failure and shows a dialog with a quit button that exits the app, then
			// returns false.
			Debug.LogError("Failed to create directory " + dirPathName + ".  reason: " + ex.Message);
			// 未知错误
			BasicTipWindow.ShowDialog(BasicTipWindowType.Ok
				, string.Format(BootStringTable.Get("CanNotCreateDirectory"), ex.Message), null
				, BootStringTable.Get("BtnQuitApp"), null, () =>
				{
					NativeUtils.Exit();
				}
			);
		}
		return false;
	}

	[DoNotToLua]
	public static bool WriteAllBytesToFile(string filePathName, byte[] data)
	{
		try
		{
			// Writing to a .tmp file first means a failed write leaves any existing file
			// untouched. The old file is then deleted and the temp file renamed over it.
			string tmpPath = filePathName + ".tmp";
			// 先写到.tmp, 避免写文件一半失败
			File.WriteAllBytes(tmpPath, data);
			// 写完了,删除原始文件
			if (File.Exists(filePathName))
			{
				File.Delete(filePathName);
			}
			// 删除掉.tmp后缀
			File.Move(tmpPath, filePathName);

			return true;
		}
		catch (Exception ex)
		{
			Debug.LogError("Failed to write file " + filePathName + ".  reason: " + ex.Message);
			// 未知错误
			BasicTipWindow.ShowDialog(BasicTipWindowType.Ok
				, string.Format(BootStringTable.Get("CanNotWriteFile"), ex.Message), null
				, BootStringTable.Get("BtnQuitApp"), null, () =>
				{
					NativeUtils.Exit();
				}
			);
		}
		return false;
	}

	static char[] lookup =
	{
		'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f'
	};

	/// <summary>
	/// convert bytes to hex.
	/// </summary>
	[DoNotToLua]
	public static string ByteToHex(byte[] data)
	{
		int dataindex = 0;
		int charindex = 0;

		int end = data.Length;
		char[] retchar = new char[end * 2];

		while (dataindex < end)
		{
			byte b = data[dataindex++];
			// For byte 0x3C, 60 / 16 = 3 and 60 % 16 = 12, giving "3c".
			retchar[charindex++] = lookup[b / 16];	//先存储高四位，作为字符串的前半部分。
			retchar[charindex++] = lookup[b % 16];	//后存储低四位（尾数），作为字符串的后半部分。
		}

		return new string(retchar, 0, retchar.Length);
	}

	// 截取byte数组某部分
	[DoNotToLua]
	public static string ByteToHex(byte[] data, int length)
	{
		int dataindex = 0;
		int charindex = 0;

		// Encodes only the first length bytes; length must not exceed data.Length.
		int end = length;
		char[] retchar = new char[end * 2];

		while (dataindex < end)
		{
			byte b = data[dataindex++];
			retchar[charindex++] = lookup[b / 16];  //先存储高四位，作为字符串的前半部分。
			retchar[charindex++] = lookup[b % 16];  //后存储低四位（尾数），作为字符串的后半部分。
		}

		return new string(retchar, 0, retchar.Length);
	}

	// 反转义
	public static string DecodeStr(string theString)
	{
		// Null or empty input gives an empty string. Only these three entities are handled, and
		// "&amp;" is left as is.
		if (string.IsNullOrEmpty(theString))
		{
			return string.Empty;
		}

		// Each replacement is applied to the result of the one before it.
		theString = theString.Replace("&gt;", ">");
		theString = theString.Replace("&lt;", "<");
		theString = theString.Replace("&quot;", "\"");
		return theString;
	}

}
