/*
 * Static functions exposed to Lua through SLua's CustomLuaClass attribute that drive SpriteStudio
 * animation widgets identified by a window handle and a control handle. Each function resolves the
 * SSNewUIWidget through GameWindow, then forwards to the widget or to its
 * Script_SpriteStudio_Root. When a handle does not resolve, the function returns quietly or gives
 * back -1, false or 1. Functions that load new content first unregister the old root's GameObject
 * from the window with RemoveObject, while the widget still reports it as Root. Texture and shader
 * replacement work directly on the material tables of the root and of the effect roots found
 * beneath the widget.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SLua;
using SpriteStudioNew;

[CustomLuaClass]
public class SSNewUIWidgetWrap
{
	/// <summary>
	/// Ties the widget's render offset to another control's UIWidget and stores the offset, then
	/// calls OnDrawCallChanged so the new values are applied. baseUI is assigned even when
	/// baseCtrlHandle does not resolve, so it can be null here.
	/// </summary>
	public static void SetRenderIdOffset(int wndHandle, int ctrlHandle, int baseCtrlHandle, int renderIdOffset)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		UIWidget baseUI = GameWindow.GetWindowControl<UIWidget>(wndHandle, baseCtrlHandle);

		if(ssNewUIWidget != null)
		{
			ssNewUIWidget.RenderOffsetBaseUI = baseUI;
			ssNewUIWidget.sRenderIdOffset = renderIdOffset;
			ssNewUIWidget.OnDrawCallChanged();
		}
	}
	/// <summary>
	/// Unlike SetRenderIdOffset, no base control is involved; the offset goes through
	/// SetRenderOffset together with a fixed first argument.
	/// </summary>
	public static void SetRenderQueue(int wndHandle, int ctrlHandle, int renderIdOffset)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);

		if(ssNewUIWidget != null)
		{
			//强制更新渲染层级
			ssNewUIWidget.SetRenderOffset(0x01, renderIdOffset);
		}
	}
	/// <summary>
	/// Registers the widget's current root GameObject with the window and returns the handle from
	/// AddObject, so Lua can address the root directly. Returns -1 when the window, the control
	/// object, the widget component or the root is missing.
	/// </summary>
	public static int GetSS(int wndHandle, int ctrlHandle)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		if(wnd == null)
		{
			return -1;
		}
		
		GameObject obj = GameWindow.GetObject(ctrlHandle);
		if(obj == null)
		{
			return -1;
		}
		
		Component ctrl = obj.GetComponent<SSNewUIWidget>(); 
		if(ctrl == null)
		{
			return -1;
		}
		
		SSNewUIWidget curWidget = ctrl as SSNewUIWidget;
		Script_SpriteStudio_Root _new_root = curWidget.Root;
		if (_new_root == null)
		{
			return -1;
		}
		
		return wnd.AddObject(_new_root.gameObject);
	}
	
	/// <summary>
	/// Delegates to the generic UIControlWrap helper with SSNewUIWidget as the component type; the
	/// handle returned comes from that helper.
	/// </summary>
	public static int CreateAsChild(int wndHandle, int parentHandle, string ctrlName)
	{
		return UIControlWrap.CreateAsChild<SSNewUIWidget>(wndHandle, parentHandle, ctrlName);
	}
	
	/// <summary>
	/// The root's GameObject is unregistered from the window before ctrl.Clear() runs, using
	/// ctrl.Root as it stands before clearing. Any missing window, object or widget ends the call
	/// with nothing changed.
	/// </summary>
	public static void Clear(int wndHandle, int ctrlHandle)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		if(wnd == null)
		{
			return;
		}
		
		GameObject obj = GameWindow.GetObject(ctrlHandle);
		if(obj == null)
		{
			return;
		}
		
		SSNewUIWidget ctrl = obj.GetComponent<SSNewUIWidget>(); 
		if(ctrl == null)
		{
			return;
		}
		
		Script_SpriteStudio_Root oldRoot = ctrl.Root;
		if(oldRoot != null)
		{
			wnd.RemoveObject(oldRoot.gameObject);
		}		
		
		ctrl.Clear();
	}
	
	/// <summary>
	/// Does nothing when the handle pair does not resolve to an SSNewUIWidget; otherwise the check
	/// is entirely the widget's own.
	/// </summary>
	public static void CheckLoadSS(int wndHandle, int ctrlHandle)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);

		if(ssNewUIWidget == null)
		{
			return;
		}
		
		ssNewUIWidget.CheckLoadSS();
	}
	/// <summary>
	/// Searches the control and its children for the first Script_SpriteStudio_Root, rather than
	/// using the widget's Root property, and installs a user-data handler on it. The handler splits
	/// each user-data text on CR and LF and passes every piece, empty ones included, to the Lua
	/// callback. For example, "a\r\nb" yields "a", "", "b".
	/// </summary>
	public static void RegisterTagCallback(int wndHandle, int ctrlHandler, LuaFunction callback)
	{	
		GameObject root = GameWindow.GetWindowControl(wndHandle, ctrlHandler);
		Script_SpriteStudio_Root ssroot = root.GetComponentInChildren<Script_SpriteStudio_Root>();
		if(ssroot != null) 
		{
			// Plain assignment replaces any handler set earlier, including one installed by
			// SetCallBack.
			ssroot.FunctionUserData = delegate (Script_SpriteStudio_Root _baseObject, string _partsName, int _animationDataParts, int _animationNo, int _frameNoDecode, int _frameNoKeyData, Library_SpriteStudio.Data.AttributeUserData _data, bool _fragWayBack) {									
				string[] tags = _data.Text.Split(new char[]{'\r', '\n'});

				foreach(string tag in tags)
				{
					if(callback != null) { callback.call(tag); }
				}
			};
		}
	}
	
	/// <summary>
	/// Unregisters the old root before starting the asynchronous load; readyCallback is handed to
	/// the widget, which decides when it runs.
	/// </summary>
	public static void AsyncLoadAndSetSS(int wndHandle, int ctrlHandle, string ssResName, string prefabName, LuaFunction readyCallback)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);

		if(ssNewUIWidget == null)
		{
			return;
		}
		
		Script_SpriteStudio_Root oldRoot = ssNewUIWidget.Root;
		if(oldRoot != null)
		{			
			GameWindow wnd = GameWindow.GetGameWindow(wndHandle);			
			wnd.RemoveObject(oldRoot.gameObject);		
		}
		
		ssNewUIWidget.AsyncLoadAndSetSS(ssResName, prefabName, readyCallback);
	}
	
	/// <summary>
	/// The result reports whether the widget has a root after loading; the widget's own SetSS
	/// return value is not used here.
	/// </summary>
	public static bool SetSS(int wndHandle, int ctrlHandle, AssetReference resRef, string prefabName)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return false;
		}
		
		Script_SpriteStudio_Root oldRoot = ssNewUIWidget.Root;
		if(oldRoot != null)
		{			
			GameWindow wnd = GameWindow.GetGameWindow(wndHandle);			
			wnd.RemoveObject(oldRoot.gameObject);		
		}		
		
		ssNewUIWidget.SetSS(resRef, prefabName);
		
		return ssNewUIWidget.Root != null;
	}
	
	/// <summary>
	/// When the widget is missing or its SetSS reports failure, the Lua callback is still called
	/// once with true before false is returned.
	/// </summary>
	public static bool SetSSAndPlayOnce(int wndHandle, int ctrlHandle, AssetReference resRef, string prefabName, string animName, LuaFunction callback)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget != null)
		{
			Script_SpriteStudio_Root oldRoot = ssNewUIWidget.Root;
			if(oldRoot != null)
			{
				GameWindow wnd = GameWindow.GetGameWindow(wndHandle);			
				wnd.RemoveObject(oldRoot.gameObject);		
			}
			
			if(ssNewUIWidget.SetSS(resRef, prefabName))
			{
				// Empty start and end labels, the same values that PlayOnce passes.
				ssNewUIWidget.PlayOnce(animName, callback, string.Empty, string.Empty);				

				// On success the callback belongs to the widget's PlayOnce; this result only
				// reflects whether a root exists.
				return ssNewUIWidget.Root != null;
			}
		}
		
		if(callback != null) { callback.call(true); }
		return false;
	}
	
	/// <summary>
	/// Same as PlayOnceByLabel with both labels empty.
	/// </summary>
	public static void PlayOnce(int wndHandle, int ctrlHandle, string animName, LuaFunction callback)
	{
		PlayOnceByLabel(wndHandle, ctrlHandle, animName, callback, string.Empty, string.Empty);
	}
	
	public static void PlayOnceByLabel(int wndHandle, int ctrlHandle, string animName, LuaFunction callback, string labelStart, string labelEnd)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return;
		}
		
		ssNewUIWidget.PlayOnce(animName, callback, labelStart, labelEnd);
	}

	/// <summary>
	/// Passing null labels selects the no-label branch of PlayListOnceByLabel.
	/// </summary>
	public static void PlayListOnce(int wndHandle, int ctrlHandle, LuaTable nameList, LuaFunction luaFunc)
	{
		PlayListOnceByLabel(wndHandle, ctrlHandle, nameList, luaFunc, null);
	}

	/// <summary>
	/// Turns the Lua tables into string arrays before handing them to the widget's PlayListOnce.
	/// </summary>
	public static void PlayListOnceByLabel(int wndHandle, int ctrlHandle, LuaTable nameList, LuaFunction luaFunc, LuaTable labelList)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if (ssNewUIWidget == null)
		{
			return;
		}

		List<string> nameStrList = new List<string>();
		// Only values are kept and converted with ToString; keys are discarded, and order follows
		// the table's enumeration.
		foreach (LuaTable.TablePair keyValue in nameList)
		{
			nameStrList.Add(keyValue.value.ToString());
		}

		// When a label table is given it is converted the same way; how labels pair with names is
		// up to the widget.
		if(labelList == null)
		{
			ssNewUIWidget.PlayListOnce(nameStrList.ToArray(), luaFunc, 0, null);
		}
		else
		{
			List<string> labelStrList = new List<string>();
			foreach (LuaTable.TablePair keyValue in labelList)
			{
				labelStrList.Add(keyValue.value.ToString());
			}
			ssNewUIWidget.PlayListOnce(nameStrList.ToArray(), luaFunc, 0, labelStrList.ToArray());
		}
	}

	/// <summary>
	/// Passing null labels selects the no-label branch of PlayListLoopByLabel.
	/// </summary>
	public static void PlayListLoop(int wndHandle, int ctrlHandle, LuaTable nameList)
	{
		PlayListLoopByLabel(wndHandle, ctrlHandle, nameList, null);
	}

	/// <summary>
	/// Mirrors PlayListOnceByLabel without a completion callback, using the widget's PlayListLoop.
	/// </summary>
	public static void PlayListLoopByLabel(int wndHandle, int ctrlHandle, LuaTable nameList, LuaTable labelList)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return;
		}

		List<string> nameStrList = new List<string>();
		foreach (LuaTable.TablePair keyValue in nameList)
		{
			nameStrList.Add(keyValue.value.ToString());
		}

		if(labelList == null)
		{
			ssNewUIWidget.PlayListLoop(nameStrList.ToArray(), 0, null);
		}
		else
		{
			List<string> labelStrList = new List<string>();
			foreach (LuaTable.TablePair keyValue in labelList)
			{
				labelStrList.Add(keyValue.value.ToString());
			}
			ssNewUIWidget.PlayListLoop(nameStrList.ToArray(), 0, labelStrList.ToArray());
		}

	}
	
	/// <summary>
	/// Unlike SetSSAndPlayOnce there is no callback, so failure is reported only through the false
	/// return.
	/// </summary>
	public static bool SetSSAndPlayLoop(int wndHandle, int ctrlHandle, AssetReference resRef, string prefabName, string animName)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return false;
		}
		
		Script_SpriteStudio_Root oldRoot = ssNewUIWidget.Root;
		if(oldRoot != null)
		{
			GameWindow wnd = GameWindow.GetGameWindow(wndHandle);			
			wnd.RemoveObject(oldRoot.gameObject);		
		}
		
		if(ssNewUIWidget.SetSS(resRef, prefabName))
		{
			ssNewUIWidget.PlayLoop(animName, string.Empty, string.Empty);
			
			return ssNewUIWidget.Root != null;
		}		
		
		return false;
	}
	
	/// <summary>
	/// Same as PlayLoopByLabel with both labels empty.
	/// </summary>
	public static void PlayLoop(int wndHandle, int ctrlHandle, string animName)
	{
		PlayLoopByLabel(wndHandle, ctrlHandle, animName, string.Empty, string.Empty);
	}
	
	public static void PlayLoopByLabel(int wndHandle, int ctrlHandle, string animName, string labelStart, string labelEnd)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return;
		}
		
		ssNewUIWidget.PlayLoop(animName, labelStart, labelEnd);
	}
	
	/// <summary>
	/// Routes user-data tags to Lua functions by name. The text is split on CR and LF, and each
	/// piece is looked up as a key in callbackMap. For example, text "hit\nend" calls
	/// callbackMap["hit"] and then callbackMap["end"]. Pieces with no function entry, empty ones
	/// included, are skipped. It acts on the widget's Root, so nothing is installed while the
	/// widget has no root.
	/// </summary>
	public static void SetCallBack(int wndHandle, int ctrlHandle, LuaTable callbackMap)
	{		
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return;
		}
	
		Script_SpriteStudio_Root root = ssNewUIWidget.Root;
		if(root != null) 
		{		
			// Replaces, rather than adds to, any handler installed by RegisterTagCallback.
			root.FunctionUserData = delegate (Script_SpriteStudio_Root _baseObject, string _partsName, int _animationDataParts, int _animationNo, int _frameNoDecode, int _frameNoKeyData, Library_SpriteStudio.Data.AttributeUserData _data, bool _fragWayBack) {									
				string[] tags = _data.Text.Split(new char[]{'\r', '\n'});
				
				foreach(string tag in tags)
				{					
					if(tag != null)
					{
						LuaFunction callback = callbackMap[tag] as LuaFunction;
						if(callback != null)
						{
							callback.call();
						}					
					}
				}

			};
		}
	}
	
	/// <summary>
	/// The pause-state check makes repeated calls do nothing; Restart mirrors it by only unpausing
	/// a root that is paused.
	/// </summary>
	public static void Pause(int wndHandle, int ctrlHandle)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return;
		}
		
		Script_SpriteStudio_Root root = ssNewUIWidget.Root;		
		if(root != null && !root.AnimationCheckPause())
		{
			root.AnimationPause(true);
		}
	}
	
	public static void Restart(int wndHandle, int ctrlHandle)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return;
		}
		
		Script_SpriteStudio_Root root = ssNewUIWidget.Root;		
		if(root != null && root.AnimationCheckPause())
		{
			root.AnimationPause(false);
		}
	}
	
	/// <summary>
	/// For each entry of textureMap, a table with name, assetRef and texName, finds the first
	/// material slot whose name starts with name, ignoring case. It then swaps in the texture
	/// loaded from assetRef under texName. For example, name "body" matches a material named
	/// "Body_01".
	/// </summary>
	public static void ReplaceTextures(int wndHandle, int ctrlHandle, LuaTable textureMap)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		if(wnd == null)
		{
			return;
		}
		
		GameObject obj = GameWindow.GetObject(ctrlHandle);
		if(obj == null)
		{
			return;
		}
		
		SSNewUIWidget ctrl = obj.GetComponent<SSNewUIWidget>(); 
		if(ctrl == null)
		{
			return;
		}
		
		Script_SpriteStudio_Root oldRoot = ctrl.Root;
		// A root without a material table logs and stops; with no root at all the method simply
		// does nothing.
		if(oldRoot != null && oldRoot.TableMaterial == null) 
		{
			Debug.Log("TableMaterial is null");
			return;
		}
		
		if (oldRoot != null) 
		{
			// The slot count is read once and bounds every name search below.
			int oldSize = oldRoot.CountGetTextureTableMaterial() ;
			
			foreach (LuaTable.TablePair valPair in textureMap)
			{
				LuaTable pair = valPair.value as LuaTable;
				string name = pair["name"] as string;
				AssetReference assetRef = pair["assetRef"] as AssetReference;
				string texName = pair["texName"] as string;
				// Entries lacking assetRef or with an empty name are skipped, and names that match
				// no material leave the table unchanged.
				if(assetRef != null && !string.IsNullOrEmpty(name))
				{
					int index = -1;
					for (int i = 0; i < oldSize; i++) 
					{
						// The name compared is that of the material returned for the ADD color
						// operation at slot i.
						string materialName = oldRoot.MaterialGet(i, Library_SpriteStudio.KindColorOperation.ADD).name;
						
						if(materialName.StartsWith(name, StringComparison.OrdinalIgnoreCase)) 
						{
							index = i;
							break;
						}
					}
					
					if(index >= 0)
					{
						Texture2D tex2d = assetRef.LoadFromAssetBundle(texName, AssetResourceType.Texture) as Texture2D;

						oldRoot.TextureChangeTableMaterial(index, tex2d);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Same matching as ReplaceTextures, applied to every Script_SpriteStudio_RootEffect from
	/// GetComponentsInChildren under the widget, which by default includes active ones only. Slot
	/// counts come from TextureGetCount and textures are set with TextureChange.
	/// </summary>
	public static void ReplaceEffectTextures(int wndHandle, int ctrlHandle, LuaTable textureMap)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		if(wnd == null)
		{
			return;
		}
		
		GameObject obj = GameWindow.GetObject(ctrlHandle);
		if(obj == null)
		{
			return;
		}
		
		SSNewUIWidget ssNewUIWidget = obj.GetComponent<SSNewUIWidget>(); 
		if(ssNewUIWidget == null)
		{
			return;
		}
		
		Script_SpriteStudio_RootEffect[] roots = ssNewUIWidget.transform.GetComponentsInChildren<Script_SpriteStudio_RootEffect>();		
		
		for (int j = 0, size = roots.Length; j < size; j++) 
		{
			Script_SpriteStudio_RootEffect root = roots[j];
			
			// An effect without a material table is skipped and the loop moves on to the next
			// effect, unlike ReplaceTextures, which returns.
			if(root.TableMaterial == null) continue;		
			int oldSize = root.TextureGetCount() ;
			
			foreach (LuaTable.TablePair valPair in textureMap)
			{
				LuaTable pair = valPair.value as LuaTable;
				string name = pair["name"] as string;
				AssetReference assetRef = pair["assetRef"] as AssetReference;
				string texName = pair["texName"] as string;
				if(assetRef != null && !string.IsNullOrEmpty(name))
				{
					int index = -1;
					for (int i = 0; i < oldSize; i++) 
					{
						string materialName = root.MaterialGet(i, Library_SpriteStudio.KindColorOperationEffect.ADD).name;
						
						if(materialName.StartsWith(name, StringComparison.OrdinalIgnoreCase)) 
						{
							index = i;
							break;
						}
					}
					
					if(index >= 0)
					{
						Texture2D tex2d = assetRef.LoadFromAssetBundle(texName, AssetResourceType.Texture) as Texture2D;

						root.TextureChange(index, tex2d);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Gives the root a fresh material table in which each material is copied with the Material
	/// copy constructor, keeps its name and gets the shader from ShaderCache. The original Material
	/// objects are left unchanged.
	/// </summary>
	public static void ReplaceRootShaders(int wndHandle, int ctrlHandle, string shaderPath)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return;
		}
		
		Script_SpriteStudio_Root root = ssNewUIWidget.Root;
		if (root != null && root.TableMaterial != null) 
		{
			// Nothing changes if the shader path does not resolve.
			Shader shader = ShaderCache.Find(shaderPath);
			if(shader == null)
			{
				return;
			}
			
			int oldSize = root.TableMaterial.Length;
			Material[] newMaterials = new Material[oldSize];					
			Material[] old = root.TableMaterial;
			// The root holds the new array from here on; its slots are filled in the loop below.
			root.TableMaterial = newMaterials;
						
			for (int i = 0; i < oldSize; i++) 
			{
				Material newMaterial = new Material(old[i]);
				
				newMaterial.name = old[i].name;
				newMaterial.shader = shader ;
				
				newMaterials[i] = newMaterial;
			}
		}
	}
	
	/// <summary>
	/// Same per-material copy as ReplaceRootShaders, applied to each effect root beneath the
	/// widget. The shader is resolved once up front, and effect roots without a material table are
	/// skipped.
	/// </summary>
	public static void ReplaceEffectShaders(int wndHandle, int ctrlHandle, string shaderPath)
	{		
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);

		if(ssNewUIWidget == null)
		{
			return;
		}
		
		Shader shader = ShaderCache.Find(shaderPath);
		if(shader == null)
		{
			return;
		}
		
		Script_SpriteStudio_RootEffect[] roots = ssNewUIWidget.transform.GetComponentsInChildren<Script_SpriteStudio_RootEffect>();		
		foreach (Script_SpriteStudio_RootEffect root in roots) 
		{
			if(root.TableMaterial == null) continue;
			
			int oldSize = root.TableMaterial.Length;
			Material[] newMaterials = new Material[oldSize];					
			Material[] old = root.TableMaterial;
			root.TableMaterial = newMaterials;
						
			for (int i = 0; i < oldSize; i++) 
			{
				Material newMaterial = new Material(old[i]);
				
				newMaterial.name = old[i].name;
				newMaterial.shader = shader ;
				
				newMaterials[i] = newMaterial;	
			}			
		}
	}

	/// <summary>
	/// Returns a Lua table mapping GameObject names under the current root, the root included, to
	/// window handles from AddObject. When names repeat, only the first Transform found is
	/// registered, so two children both named "Arm" yield one handle. Every handle is newly
	/// registered on each call.
	/// </summary>
	public static LuaTable GetNameObjectMap(int wndHandle, int ctrlHandle)
	{
		// The table is created first so every early return still gives Lua a table, empty when the
		// window, object, widget or root is missing.
		LuaTable map = new LuaTable(AppMain.LuaServer.luaState);
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		if(wnd == null)
		{
			return map;
		}

		GameObject obj = GameWindow.GetObject(ctrlHandle);
		if(obj == null)
		{
			return map;
		}
		
		SSNewUIWidget ctrl = obj.GetComponent<SSNewUIWidget>(); 
		if(ctrl != null)
		{
			Script_SpriteStudio_Root curRoot= ctrl.Root;		
			if(curRoot != null)
			{
				Dictionary<string, GameObject> dict = new Dictionary<string, GameObject>();
				Transform[] curRoots= curRoot.gameObject.GetComponentsInChildren<Transform>();
				foreach(Transform cur in curRoots)
				{
					if(!dict.ContainsKey(cur.name))
					{
						dict.Add(cur.name, cur.gameObject);
					}
				}
				
				foreach(KeyValuePair<string, GameObject> _pair in dict)
				{
					map[_pair.Key] = wnd.AddObject(_pair.Value.gameObject);
				}
			}
		}					
		
		return map;
	}
	
	/// <summary>
	/// Gives 1 when the widget is missing, otherwise the widget's RateTime, which SetRateTime
	/// writes.
	/// </summary>
	public static float GetRateTime(int wndHandle, int ctrlHandle)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return 1;
		}
		
		return ssNewUIWidget.RateTime;
	}
	
	public static void SetRateTime(int wndHandle, int ctrlHandle, float rateTime)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return;
		}
		
		ssNewUIWidget.RateTime = rateTime;
	}
	
	/// <summary>
	/// A handle that does not resolve counts as not playing.
	/// </summary>
	public static bool IsPlaying(int wndHandle, int ctrlHandle)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if(ssNewUIWidget == null)
		{
			return false;
		}
		
		return ssNewUIWidget.IsPlaying();
	}

	/// <summary>
	/// Does nothing when the handle pair does not resolve; the layer change itself is left to the
	/// widget.
	/// </summary>
	public static void SetLayer(int wndHandle, int ctrlHandle, SceneLayerID layer)
	{
		SSNewUIWidget ssNewUIWidget = GameWindow.GetWindowControl<SSNewUIWidget>(wndHandle, ctrlHandle);
		if (ssNewUIWidget == null)
		{
			return;
		}

		ssNewUIWidget.SetLayer(layer);
	}
}
