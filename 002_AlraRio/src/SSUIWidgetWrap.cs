/*
 * Exposes the SpriteStudio animation widget to Lua. Scripts can load an animation prefab into a
 * control; play, loop, pause and time it; hook its user-data keys to Lua functions; and swap the
 * textures or shaders of its materials. Most calls resolve the widget from a window handle and a
 * control handle, and do nothing or return a fallback when that fails. The animation's parts root
 * is registered in the window as an object of its own, so every path here that replaces or clears
 * the animation first removes the old root from the window. Materials changed here are copies
 * marked by a name suffix, so repeated calls edit those copies instead of copying again.
 */
using SLua;
using UnityEngine;
using System;
using System.Collections.Generic;
using Library_SpriteStudio;

[CustomLuaClass]
public class SSUIWidgetWrap : UIWidgetWrap
{
    private SSUIWidgetWrap()
    {

    }

    /// <summary>
    /// Suffix appended to the name of every material this class copies. A material whose name
    /// already ends with it was created and registered here, so later calls change it in place
    /// instead of copying it again.
    /// </summary>
    static string SelfCreatedMaterialPostName = "---tmp-ss-replaced-";

    public static void SetDepressMeshCache(int wndHandle, int ctrlHandle)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);

        if (sprite != null)
        {
            sprite.SetDepressMeshCache();
        }
    }

    public static void SetDrawManagerView(int wndHandle, int ctrlHandle, int drawViewHandle)
    {
        // Both handles are resolved in the same window. The widget is bound to the draw view only
        // when both lookups succeed.
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        Script_SpriteStudio_DrawManagerView drawView = GameWindow.GetWindowControl<Script_SpriteStudio_DrawManagerView>(wndHandle, drawViewHandle);

        if (sprite != null && drawView != null)
        {
            sprite.SetDrawManagerView(drawView);
        }
    }

    public static void SetRenderIdOffset(int wndHandle, int ctrlHandle, int baseCtrlHandle, int renderIdOffset)
    {
        SSUIWidget tmpWdiget = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        // The base widget is handed to RenderOffsetBaseUI even when its lookup yields null, so an
        // unknown base handle passes null while the offset is still set.
        UIWidget baseWidget = GameWindow.GetWindowControl<UIWidget>(wndHandle, baseCtrlHandle);
        if (tmpWdiget != null)
        {
            tmpWdiget.RenderOffsetBaseUI = baseWidget;
            tmpWdiget.sRenderIdOffset = renderIdOffset;
        }
    }

    public static void SetRenderQueue(int wndHandle, int ctrlHandle, int renderIdOffset)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite != null)
        {
            sprite.SetRenderOffSet(1, renderIdOffset);
        }
    }

    /// <param name="wndHandle">Window handle.</param>
    /// <param name="ctrlHandle">Control handle.</param>
    public static int GetSS(int wndHandle, int ctrlHandle)
    {
        // The control object is fetched directly rather than through GetWindowControl. A return of
        // -1 therefore covers a missing window, object, widget or parts root alike.
        GameWindow gameWindow = GameWindow.GetGameWindow(wndHandle);
        if (gameWindow == null)
        {
            return -1;
        }

        GameObject gameObject = GameWindow.GetObject(ctrlHandle);
        if (gameObject == null)
        {
            return -1;
        }

        SSUIWidget sprite = gameObject.GetComponent<SSUIWidget>();
        if (sprite == null)
        {
            return -1;
        }

        Script_SpriteStudio_PartsRoot ss = sprite.PartsRoot;
        if (ss == null)
        {
            return -1;
        }

        // DepressMeshCache is set on the widget's draw view, when one is attached, before the root
        // is handed out under its own handle.
        if (sprite.DrawManagerView != null)
        {
            sprite.DrawManagerView.DepressMeshCache = true;
        }

        // window里面的handle 管理者和SSUIWidget稍微有些不同
        // 这里对ss的root对象进行管理
        return gameWindow.AddObject(ss.gameObject);
    }

    public static int CreateAsChild(int wndHandle, int parentHandle, string ctrlName)
    {
        // Creates a new child control carrying an SSUIWidget under the parent handle, using the
        // shared generic helper in UIControlWrap.
        return UIControlWrap.CreateAsChild<SSUIWidget>(wndHandle, parentHandle, ctrlName);
    }

    public static void Clear(int wndHandle, int ctrlHandle)
    {
        GameWindow gameWindow = GameWindow.GetGameWindow(wndHandle);
        if (gameWindow == null)
        {
            return;
        }

        GameObject gameObject = GameWindow.GetObject(ctrlHandle);
        if (gameObject == null)
        {
            return;
        }

        SSUIWidget widget = gameObject.GetComponent<SSUIWidget>();
        if (widget == null)
        {
            return;
        }

        // The root is read and unregistered before widget.Clear() runs, so the window releases the
        // same root the widget held. A widget with no root is still cleared.
        var root = widget.PartsRoot;
        if (root != null)
        {
            gameWindow.RemoveObject(root.gameObject);
        }

        widget.Clear();
    }

    public static void CheckLoadSS(int wndHandle, int ctrlHandle)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return;
        }

        sprite.CheckLoadSS();
    }

    public static void RegisterTagCallback(int wndHandle, int ctrlHandler, LuaFunction callback)
    {
        // The parts root is searched for anywhere under the control object rather than taken from
        // SSUIWidget.PartsRoot, so this works on any control that has a SpriteStudio root at or
        // below it.
        GameObject wnd = GameWindow.GetWindowControl(wndHandle, ctrlHandler);
        Script_SpriteStudio_PartsRoot root = wnd.GetComponentInChildren<Script_SpriteStudio_PartsRoot>();
        if (root != null)
        {
            // Assigning replaces any handler already set on this root, including one set by
            // SetCallBack. Only the latest registration on a root is ever called.
            root.FunctionUserData = delegate (
                GameObject _baseObject
                , string _partsName
                , AnimationData _animationDataParts
                , int _animationNo
                , int _frameNoDecode
                , int _frameNoKeyData
                , KeyFrame.ValueUser.Data _data
                , bool _fragWayBack
            )
            {
                // The key text is split on CR and LF, and every piece is passed to the callback,
                // empty ones included. For example, text a, CR, LF, b gives a, an empty string and
                // b, so the callback runs three times.
                string[] list = _data.Text.Split(new char[] { '\r', '\n' });
                foreach (var str in list)
                {
                    if (callback != null)
                    {
                        callback.call(str);
                    }
                }
                return;
            };
        }
    }

    /// <summary>
    /// Methods ending in N resolve the control from its name key with
    /// GameWindowWrap.GetControlByKey, then call the handle-based method of the same name.
    /// </summary>
    public static void AsyncLoadAndSetSSN(int wndHandle, string ctrlName, string ssResName, string prefabName, LuaFunction readyCallback)
    {
        AsyncLoadAndSetSS(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName),
            ssResName, prefabName, readyCallback);
    }

    public static void AsyncLoadAndSetSS(int wndHandle, int ctrlHandle, string ssResName, string prefabName, LuaFunction readyCallback)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return;
        }

        // The old root's window registration is dropped before the widget starts loading a
        // replacement.
        Script_SpriteStudio_PartsRoot oldRoot = sprite.PartsRoot;
        if (oldRoot != null)
        {
            GameWindow.GetGameWindow(wndHandle).RemoveObject(oldRoot.gameObject);
        }

        sprite.AsyncLoadAndSetSS(ssResName, prefabName, readyCallback);
    }

    public static void SetSSN(int wndHandle, string ctrlName, AssetReference resRef, string prefabName)
    {
        SetSS(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName),
            resRef, prefabName);
    }

    public static bool SetSS(int wndHandle, int ctrlHandle, AssetReference resRef, string prefabName)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return false;
        }

        Script_SpriteStudio_PartsRoot oldRoot = sprite.PartsRoot;
        if (oldRoot != null)
        {
            GameWindow.GetGameWindow(wndHandle).RemoveObject(oldRoot.gameObject);
        }

        sprite.SetSS(resRef, prefabName);

        // Success is judged by whether a parts root exists after loading, not by the value that
        // SSUIWidget.SetSS returns.
        return sprite.PartsRoot != null;
    }

    public static bool SetSSAndPlayOnce(int wndHandle, int ctrlHandle, AssetReference resRef, string prefabName, string animName, LuaFunction callback)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);

        if (sprite != null)
        {
            Script_SpriteStudio_PartsRoot oldRoot = sprite.PartsRoot;
            if (oldRoot != null)
            {
                GameWindow.GetGameWindow(wndHandle).RemoveObject(oldRoot.gameObject);
            }

            // On success the callback goes to PlayOnce. If SetSS succeeds but leaves no root,
            // false is returned and the callback is not called directly here.
            if (sprite.SetSS(resRef, prefabName))
            {
                sprite.PlayOnce(animName, callback, string.Empty, string.Empty);
                return sprite.PartsRoot != null;
            }
        }

        // When the widget is missing or SetSS reports failure, the callback is still invoked once,
        // with true. A Lua caller waiting on it therefore receives a call either way.
        if (callback != null)
            callback.call(true);

        return false;
    }

    public static void PlayOnceN(int wndHandle, string ctrlName, string animName, LuaFunction callback)
    {
        PlayOnce(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName),
            animName, callback);
    }

    public static void PlayOnce(int wndHandle, int ctrlHandle, string animName, LuaFunction callback)
    {
        PlayOnceByLabel(wndHandle, ctrlHandle, animName, callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// PlayOnce and PlayOnceN reach this method with empty strings for both labels.
    /// </summary>
    public static void PlayOnceByLabel(int wndHandle, int ctrlHandle, string animName, LuaFunction callback, string labelStart, string labelEnd)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return;
        }

        sprite.PlayOnce(animName, callback, labelStart, labelEnd);
    }

    public static void PlayListOnce(int wndHandle, int ctrlHandle, LuaTable nameList, LuaFunction luaFunc)
    {
        PlayListOnceByLabel(wndHandle, ctrlHandle, nameList, luaFunc, null);
    }

    public static void PlayListOnceByLabel(int wndHandle, int ctrlHandle, LuaTable nameList, LuaFunction luaFunc, LuaTable labelList)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return;
        }

        // Names are taken in the order the Lua table enumerates them and converted with ToString,
        // so numeric entries become their text. An empty table yields an empty array.
        List<string> animList = new List<string>();
        foreach(LuaTable.TablePair pair in nameList)
        {
            animList.Add(pair.value.ToString());
        }

        // Without a label table, the widget receives null labels. Otherwise labels are collected
        // the same way as names and passed as a separate array.
        if (labelList == null)
        {
            sprite.PlayListOnce(animList.ToArray(), luaFunc, 0, null);
        }
        else
        {
            List<string> labelParams = new List<string>();
            foreach (LuaTable.TablePair pair in labelList)
            {
                labelParams.Add(pair.value.ToString());
            }
            sprite.PlayListOnce(animList.ToArray(), luaFunc, 0, labelParams.ToArray());
        }
    }

    public static void PlayListLoop(int wndHandle, int ctrlHandle, LuaTable nameList)
    {
        PlayListLoopByLabel(wndHandle, ctrlHandle, nameList, null);
    }

    public static void PlayListLoopByLabel(int wndHandle, int ctrlHandle, LuaTable nameList, LuaTable labelList)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return;
        }

        // Builds the name and label arrays exactly as PlayListOnceByLabel does, but passes no
        // completion callback.
        List<string> animList = new List<string>();
        foreach (LuaTable.TablePair pair in nameList)
        {
            animList.Add(pair.value.ToString());
        }

        if (labelList == null)
        {
            sprite.PlayListLoop(animList.ToArray(), 0, null);
        }
        else
        {
            List<string> labelParams = new List<string>();
            foreach (LuaTable.TablePair pair in labelList)
            {
                labelParams.Add(pair.value.ToString());
            }
            sprite.PlayListLoop(animList.ToArray(), 0, labelParams.ToArray());
        }
    }

    public static bool SetSSAndPlayLoop(int wndHandle, int ctrlHandle, AssetReference resRef, string prefabName, string animName)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return false;
        }

        Script_SpriteStudio_PartsRoot oldRoot = sprite.PartsRoot;
        if (oldRoot != null)
        {
            GameWindow.GetGameWindow(wndHandle).RemoveObject(oldRoot.gameObject);
        }

        // Unlike SetSSAndPlayOnce, there is no callback, so the false return is the only sign of
        // failure.
        if (sprite.SetSS(resRef, prefabName))
        {
            sprite.PlayLoop(animName, string.Empty, string.Empty);
            return sprite.PartsRoot != null;
        }

        return false;
    }

    public static void PlayLoopN(int wndHandle, string ctrlName, string animName)
    {
        PlayLoop(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), animName);
    }

    public static void PlayLoop(int wndHandle, int ctrlHandle, string animName)
    {
        PlayLoopByLabel(wndHandle, ctrlHandle, animName, string.Empty, string.Empty);
    }

    public static void PlayLoopByLabel(int wndHandle, int ctrlHandle, string animName, string labelStart, string labelEnd)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return;
        }

        sprite.PlayLoop(animName, labelStart, labelEnd);
    }

    public static void SetCallBack(int wndHandle, int ctrlHandle, LuaTable callbackMap)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return;
        }

        Script_SpriteStudio_PartsRoot ss = sprite.PartsRoot;
        if (ss != null)
        {
            // This replaces any handler set earlier on this root, including one from
            // RegisterTagCallback. It is attached to the root present at call time, not to the
            // widget.
            ss.FunctionUserData = delegate (
                  GameObject _baseObject
                  , string _partsName
                  , AnimationData _animationDataParts
                  , int _animationNo
                  , int _frameNoDecode
                  , int _frameNoKeyData
                  , KeyFrame.ValueUser.Data _data
                  , bool _fragWayBack
              )
            {
                // Each line of the key text is used as a key into callbackMap. Lines whose key
                // holds no function are skipped, and the matching function is called with no
                // arguments.
                string[] list = _data.Text.Split(new char[] { '\r', '\n' });
                foreach (var str in list)
                {
                    if (str != null)
                    {
                        LuaFunction func = callbackMap[str] as LuaFunction;
                        if (func != null)
                        {
                            func.call();
                        }
                    }
                }
            };
        }
    }

    public static void Pause(int wndHandle, int ctrlHandle)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return;
        }

        Script_SpriteStudio_PartsRoot ss = sprite.PartsRoot;

        if (ss != null)
        {
            // Pause acts only when the animation is not already paused, and Restart only when it
            // is, so repeated calls change nothing.
            if (!ss.AnimationCheckPause())
            {
                ss.AnimationPause(true);
            }
        }
    }

    public static void Restart(int wndHandle, int ctrlHandle)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return;
        }

        Script_SpriteStudio_PartsRoot ss = sprite.PartsRoot;

        if (ss != null)
        {
            if (ss.AnimationCheckPause())
            {
                ss.AnimationPause(false);
            }
        }
    }

    // 解决特效中使用同样纹理但是来自不同图集的纹理流的问题
    public static void ReplaceTextures(int wndHandle, int ctrlHandle, LuaTable textureMap)
    {
        // Expects each value in textureMap to be a table with name, assetRef and texName fields.
        // Entries lacking assetRef or a non-empty name are skipped.
        GameWindow gameWindow = GameWindow.GetGameWindow(wndHandle);
        if (gameWindow == null)
        {
            return;
        }

        GameObject gameObject = GameWindow.GetObject(ctrlHandle);
        if (gameObject == null)
        {
            return;
        }

        SSUIWidget sprite = gameObject.GetComponent<SSUIWidget>();
        if (sprite == null)
        {
            return;
        }

        Script_SpriteStudio_PartsRoot ss = sprite.PartsRoot;
    
        if (ss != null)
        {
            // 有不同的图集可能还是会用到
            sprite.ClearSSMeshCache();
            sprite.SetDepressMeshCache();

            // With no materials there is nothing to match, so the call logs and stops; the mesh
            // cache has already been cleared by then.
            int matLength = ss.TableMaterial.Length;
            if (matLength == 0)
            {
                Debug.Log(gameWindow.Panel.name + "control" + gameObject.name + " has no materials to be replaced. go: " + ss.name);
                return;
            }

            SSMaterialPool mp = null;
            Script_SpriteStudio_DrawManagerView view = sprite.DrawManagerView;
            if (view != null && view.ArrayListMeshDraw != null)
            {
                // When present, the draw view's material pool is updated only for materials
                // changed in place. Fresh copies are only placed into the table.
                mp = view.ArrayListMeshDraw.MaterialPool;
            }
       
            Material[] newMats = new Material[matLength];

            Material[] oldMats = ss.TableMaterial;
            // The new array is installed before it is filled. Slots are filled by reference, so
            // every later swap in newMats shows up in TableMaterial directly.
            ss.TableMaterial = newMats;

            // 保证ssmesh中的材质index 一致性
            string[] matNames = new string[matLength];
            for (int i = 0; i < matLength; i++)
            {
                if (oldMats[i] == null)
                {
                    Debug.LogWarning("Find null material in " + ss.name);
                    // A null slot stays empty and matches no name; the other slots are swapped.
                    continue;
                }

                // Names are lowercased so that matching against the lowercased entry name ignores
                // case.
                matNames[i] = oldMats[i].name.ToLower();
                newMats[i] = oldMats[i];
            }

            foreach (LuaTable.TablePair de in textureMap)
            {
                LuaTable data = de.value as LuaTable;
                string name = data["name"] as string;
                AssetReference assRef = data["assetRef"] as AssetReference;
                string texName = data["texName"] as string;

                if (assRef != null && !string.IsNullOrEmpty(name))
                {
                    name = name.ToLower();
                    for (int i = 0; i < matLength; i++)
                    {
                        // A material name is reduced to a key by dropping its last underscore part
                        // when it has three or more parts: effect_fire_03 gives effect_fire,
                        // fire_01 gives fire, and fire stays fire. A copied name such as
                        // effect_fire_03---tmp-ss-replaced- keeps the suffix in its last part, so
                        // it reduces to the same key. A null slot becomes an empty string, which
                        // never equals the required non-empty name.
                        string[] matNameSplit = (matNames[i] ?? string.Empty).Split(new char[]{'_'});
                        string matName = string.Empty;

                        if (matNameSplit.Length > 2)
                        {
                            for (int j = 0; j < matNameSplit.Length - 1; j++)
                            {
                                if (j > 0)
                                {
                                    matName += "_";
                                }

                                matName += matNameSplit[j];
                            }
                        }
                        else
                        {
                            matName = matNameSplit[0];
                        }

                        // Every slot whose key matches is processed, and the texture is loaded
                        // from the bundle once per matching slot. If two entries share a name, the
                        // later one in iteration order wins, because by then the slot holds a copy
                        // that is changed in place.
                        if (matName.Equals(name))
                        {
                            Texture texture = assRef.LoadFromAssetBundle(texName, AssetResourceType.Texture) as Texture;

                            // A copy made by an earlier call is reused and its texture swapped.
                            // Otherwise the shared material is copied, marked with the suffix and
                            // registered with the widget, and the texture is set only on the copy,
                            // leaving the original unchanged.
                            if (newMats[i].name.EndsWith(SelfCreatedMaterialPostName))
                            {
                                newMats[i].mainTexture = texture;

                                // 替换掉ssmesh中材质
                                if (mp != null)
                                {
                                    mp.ReplaceTextureForMaterial(newMats[i], texture);
                                }
                            }
                            else
                            {
                                Material newMaterial = new Material(newMats[i]);
                                newMaterial.name += SelfCreatedMaterialPostName;
                                sprite.AddSelfCreatedMaterial(newMaterial);
                                newMaterial.mainTexture = texture;
                                newMats[i] = newMaterial;
                            }
                        }
                    }
                }
            }
        }
    }

    public static void ReplaceAllShaders(int wndHandle, int ctrlHandle, string shaderPath)
    {
        SSUIWidget sprite = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (sprite == null)
        {
            return;
        }

        Script_SpriteStudio_PartsRoot ss = sprite.PartsRoot;
        if (ss != null && ss.TableMaterial != null)
        {
            // 有不同的图集可能还是会用到
            sprite.ClearSSMeshCache();
            sprite.SetDepressMeshCache();

            // An unknown shader path leaves the materials as they were, although the mesh cache
            // has already been cleared.
            Shader tmpShader = ShaderCache.Find(shaderPath);
            if (tmpShader != null)
            {
                SSMaterialPool mp = null;
                Script_SpriteStudio_DrawManagerView view = sprite.DrawManagerView;
                if (view != null && view.ArrayListMeshDraw != null)
                {
                    mp = view.ArrayListMeshDraw.MaterialPool;
                }

                int matLength = ss.TableMaterial.Length;
                Material[] newMats = new Material[matLength];

                Material[] oldMats = ss.TableMaterial;
                ss.TableMaterial = newMats;

                // Follows the same copy rule as ReplaceTextures. Copies marked by the suffix get
                // the shader in place and are also updated in the draw view's material pool. Other
                // materials are copied, marked and registered, so calling twice copies each
                // material only once.
                for(int i=0; i<matLength; i++)
                {
                    Material newMat = null;
                    // A null slot stays empty, as in texture replacement.
                    if (oldMats[i] == null)
                    {
                        continue;
                    }
                    if (oldMats[i].name.EndsWith(SelfCreatedMaterialPostName))
                    {
                        newMat = oldMats[i];
                        newMat.shader = tmpShader;

                        // 替换掉ssmesh中材质
                        if (mp != null)
                        {
                            mp.ReplaceShaderForMaterial(oldMats[i], tmpShader);
                        }
                    }
                    else
                    {
                        newMat = new Material(oldMats[i]);
                        newMat.name += SelfCreatedMaterialPostName;
                        newMat.shader = tmpShader;
                        sprite.AddSelfCreatedMaterial(newMat);
                    }

                    newMats[i] = newMat;
                }
            }
        }
    }

    // ss内让name和gameObject一一对应起来
    public static LuaTable GetNameObjectMap(int wndHandle, int ctrlHandle)
    {
        // Returns an empty table when the window, control object, widget or parts root is missing.
        LuaTable result = new LuaTable(AppMain.LuaServer.luaState);

        GameWindow gameWindow = GameWindow.GetGameWindow(wndHandle);
        if (gameWindow == null)
        {
            return result;
        }

        GameObject gameObject = GameWindow.GetObject(ctrlHandle);
        if (gameObject == null)
        {
            return result;
        }

        SSUIWidget sprite = gameObject.GetComponent<SSUIWidget>();
        if (sprite != null)
        {
            Script_SpriteStudio_PartsRoot ss = sprite.PartsRoot;
            if (ss != null)
            {
                Dictionary<string, GameObject> nameObjMap = new Dictionary<string, GameObject>();
                // By Unity's default, the search includes the root itself and skips inactive
                // objects.
                Transform[] transforms = ss.gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform trans in transforms)
                {
                    // Names need not be unique in a hierarchy. The first object found under a name
                    // is kept, so a Lua key reaches only one of several same-named parts.
                    if (!nameObjMap.ContainsKey(trans.name))
                    {
                        nameObjMap.Add(trans.name, trans.gameObject);
                    }
                }

                foreach (KeyValuePair<string, GameObject> kvp in nameObjMap)
                {
                    // Each value is a window handle from AddObject, so Lua can pass it back as a
                    // ctrlHandle to the other wrappers.
                    result[kvp.Key] = gameWindow.AddObject(kvp.Value.gameObject);
                }
            }
        }

        return result;
    }

    public static float GetRateTime(int wndHandle, int ctrlHandle)
    {
        SSUIWidget script = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (script == null)
        {
            // A missing widget reads as a rate of 1.0.
            return 1.0f;
        }

        return script.RateTime;
    }

    public static void SetRateTime(int wndHandle, int ctrlHandle, float rateTime)
    {
        SSUIWidget script = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (script == null)
        {
            return;
        }

        script.RateTime = rateTime;
    }

    public static bool IsPlaying(int wndHandle, int ctrlHandle)
    {
        SSUIWidget script = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (script == null)
        {
            return false;
        }

        return script.IsPlaying();
    }


    public static void SetLayer(int wndHandle, int ctrlHandle, SceneLayerID layer)
    {
        SSUIWidget script = GameWindow.GetWindowControl<SSUIWidget>(wndHandle, ctrlHandle);
        if (script == null)
        {
            return;
        }

        script.SetLayer(layer);
    }

}
