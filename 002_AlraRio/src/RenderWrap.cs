using UnityEngine;
using System;

/// <summary>
/// Static functions, exposed to Lua, that build and drive scene objects through integer handles.
/// Most of them resolve the handle with GameScene.GetObject and return at once, or return -1 or a
/// zero vector, when it resolves to nothing.
/// </summary>
[CustomLuaClass]
public class RenderWrap {

    /// <summary>
    /// Holds no state, because every other member is static.
    /// </summary>
    public RenderWrap()
    {
    }
    /// <summary>
    /// The object is created at the scene root with no parent. The handle returned by
    /// GameScene.AddObject is what the other functions here take as ctrlHandle.
    /// </summary>
    public static int CreateObject(string name)
    {
        GameObject go = new GameObject();
        go.name = name;
        return GameScene.AddObject(go);
    }

    public static int CreateUIChildObject(string name, int layer)
    {
        // Without a UI root nothing is created, and -1 is returned so the Lua side can tell that
        // creation failed.
        UIRoot uiRoot = AppMain.Instance.UIRoot;
        if (uiRoot == null)
        {
            return -1;
        }
        GameObject go = new GameObject();
        go.name = name;
        // Assigning transform.parent keeps the world position, so the local scale, position and
        // rotation are reset afterwards. This puts the child exactly at the parent's origin with
        // unit scale.
        go.transform.parent = uiRoot.transform;
        Transform tf = go.transform;
        tf.localScale = Vector3.one;
        tf.localPosition = Vector3.zero;
        tf.localRotation = Quaternion.identity;
        // The layer is set only on this new object, which has no children yet.
        go.layer = layer;
        return GameScene.AddObject(go);
    }

    /// <summary>
    /// Same steps as CreateUIChildObject, but the parent comes from a scene handle. An unresolved
    /// parent handle returns -1 and creates nothing.
    /// </summary>
    public static int CreateAsChild(int parentCtrlHandle, string name, int layer)
    {
        GameObject parentGo = GameScene.GetObject(parentCtrlHandle);
        if (parentGo == null)
        {
            return -1;
        }
        GameObject go = new GameObject();
        go.name = name;
        go.transform.parent = parentGo.transform;
        Transform tf = go.transform;
        tf.localScale = Vector3.one;
        tf.localPosition = Vector3.zero;
        tf.localRotation = Quaternion.identity;
        go.layer = layer;
        return GameScene.AddObject(go);
    }

    public static int CloneWidget(int wndHandle, int templatHandle, int parentHandle, bool active)
    {
        // The template is looked up among a window's controls, while the parent is a scene handle;
        // these are two separate handle spaces.
        GameObject template = GameWindow.GetWindowControl(wndHandle, templatHandle);
        if (template == null)
        {
            return -1;
        }
        GameObject parent = GameScene.GetObject(parentHandle);
        if (parent == null)
        {
            return -1;
        }
        // Instantiate copies the template together with its children and components. The active
        // state is applied before reparenting.
        GameObject go = (GameObject)GameObject.Instantiate(template);
        go.SetActive(active);
        go.transform.parent = parent.transform;
        // Zero local Euler angles are the identity rotation, so the clone sits at the parent's
        // origin, unrotated and at unit scale.
        go.transform.localPosition = Vector3.zero;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return GameScene.AddObject(go);
    }

    public static void DestroyGameObject(int ctrlHandle)
    {
        // Removing the handle first means it no longer resolves. Deactivating hides the object at
        // once, whatever Util.DestroyGameObject then does. Unknown handles do nothing.
        GameObject go = GameScene.RemoveObject(ctrlHandle);
        if (go != null)
        {
            go.SetActive(false);
            Util.DestroyGameObject(go);
        }
    }

    public static void AddType(int ctrlHandle, string componentType)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // ",UnityEngine" is appended so Type.GetType searches the UnityEngine assembly. For
        // example, "UnityEngine.BoxCollider" becomes "UnityEngine.BoxCollider,UnityEngine", so the
        // name must carry its namespace. A name that does not resolve adds nothing, silently.
        System.Type t = System.Type.GetType(componentType + ",UnityEngine");
        if (t != null)
        {
            go.AddComponent(t);
        }
    }

    public static void AddComponent(int ctrlHandle, string className)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // The name is used as given, so unless it is assembly-qualified, Type.GetType only
        // searches the calling assembly and mscorlib.
        System.Type t = System.Type.GetType(className);
        if (t != null)
        {
            go.AddComponent(t);
        }
    }

    public static void CreateRender(int ctrlHandle)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // The mesh and material functions below fetch these two components with GetComponent, so
        // this must run before CreateQuadMesh, CreateMesh, SetTexture and the like.
        go.AddComponent<MeshFilter>();
        go.AddComponent<MeshRenderer>();
    }

    public static void CreateBoxCollider(int ctrlHandle)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        BoxCollider c = go.AddComponent<BoxCollider>();
        // As a trigger, the collider reports overlaps but gives no physical collision response.
        c.isTrigger = true;
    }

    public static void SetEnabled(int ctrlHandle, bool value)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // go.gameObject is go itself, so this sets the object's own active state, which also
        // covers its children.
        go.gameObject.SetActive(value);
    }

    // only trigger
    public static void SetBoxColliderEnabled(int ctrlHandle, bool value)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // Expects the BoxCollider added by CreateBoxCollider. Only the component is toggled; the
        // object stays active.
        BoxCollider c = go.GetComponent<BoxCollider>();
        c.enabled = value;
    }

    public static void SetBoxColliderSize(int ctrlHandle, Vector3 size)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        BoxCollider c = go.GetComponent<BoxCollider>();
        // The size is in the object's local space, so the transform's scale still multiplies it.
        c.size = size;
    }

    /// <summary>
    /// u1 to u4 are Vector3 but are stored into a Vector2 array, so their z is dropped by the
    /// implicit conversion. The four corners should be given in order around the quad, because the
    /// winding decides which side faces the camera.
    /// </summary>
    public static void CreateQuadMesh(int ctrlHandle, Vector3 v1,Vector3 v2, Vector3 v3, Vector3 v4, Vector3 u1, Vector3 u2, Vector3 u3, Vector3 u4)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // A fresh Mesh is built on each call and replaces whatever the filter held.
        Mesh m = new Mesh();
        Vector3[] verteices;
        verteices = new Vector3[4];
        verteices[0] = v1;
        verteices[1] = v2;
        verteices[2] = v3;
        verteices[3] = v4;
        Vector2[] uv;
        uv = new Vector2[verteices.Length];
        uv[0] = u1;
        uv[1] = u2;
        uv[2] = u3;
        uv[3] = u4;

        int[] triangles;
        //create default triangle list
        int v = verteices.Length - 2;
        // Fan triangulation from vertex 0: 4 vertices give v = 2 and the triangles (0,1,2) and
        // (0,2,3).
        triangles = new int[3*v];
        for (int i = 0; i < v; i++)
        {
            triangles[3 * i] = 0;
            triangles[3 * i + 1] = i + 1;
            triangles[3 * i + 2] = i + 2;
        }

        // Vertices go in before triangles, because Unity checks triangle indices against the
        // current vertex count when triangles are assigned.
        m.vertices = verteices;
        m.uv = uv;
        m.triangles = triangles;

        // Relies on the MeshFilter added by CreateRender.
        MeshFilter mf = go.GetComponent<MeshFilter>();
        mf.mesh = m;

    }

    public static void CreateMesh(int ctrlHandle, int count)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // Allocates count vertices and UVs, all zero, to be filled later through SetMeshVert and
        // SetMeshUV.
        Mesh m = new Mesh();
        Vector3[] verteices;
        verteices = new Vector3[count];
        Vector2[] uv;
        uv = new Vector2[count];

        int[] triangles;
        //create default triangle list
        int v = count - 2;
        // Same fan as CreateQuadMesh. For example, count 5 gives 3 triangles: (0,1,2), (0,2,3) and
        // (0,3,4). count must be at least 3 for any triangle; 2 gives an empty list.
        triangles = new int[3 * v];
        for (int i = 0; i < v; i++)
        {
            triangles[3 * i] = 0;
            triangles[3 * i + 1] = i + 1;
            triangles[3 * i + 2] = i + 2;
        }

        m.vertices = verteices;
        m.uv = uv;
        m.triangles = triangles;

        MeshFilter mf = go.GetComponent<MeshFilter>();
        mf.mesh = m;

    }

    public static void SetMeshVert(int ctrlHandle, Vector3 v, int index)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        MeshFilter mf = go.GetComponent<MeshFilter>();
        // MeshFilter.mesh returns the filter's own mesh instance, so edits touch only this object.
        Mesh m = mf.mesh;
        if (m == null)
        {
            return;
        }
        // Mesh.vertices returns a copy, so the array is edited and assigned back. An out-of-range
        // index is ignored; for example, index 4 on a 4-vertex mesh changes nothing.
        Vector3[] verteices = m.vertices;
        if (verteices != null && index >= 0 && index <= verteices.Length-1)
        {
            verteices[index] = v;
            m.vertices = verteices;
        }
    }

    public static void SetMeshUV(int ctrlHandle, Vector2 v, int index)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        MeshFilter mf = go.GetComponent<MeshFilter>();
        Mesh m = mf.mesh;
        if (m == null)
        {
            return;
        }
        // Same copy, edit and reassign pattern as SetMeshVert, applied to UVs, with the same
        // bounds rule.
        Vector2[] uv = m.uv;
        if (uv != null && index >= 0 && index <= uv.Length-1)
        {
            uv[index] = v;
            m.uv = uv;
        }
    }

    public static void SetTexture(int ctrlHandle, AssetReference assetRef, string textureName)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // Renderer.material gives this renderer its own material instance, so texture and property
        // changes here do not spread to other objects that share the original material.
        Material m = go.GetComponent<MeshRenderer>().material;
        if (assetRef != null)
        {
            // A loaded asset that is not a Texture2D turns into null through the as-cast, which
            // leaves no main texture. A null assetRef clears the texture explicitly.
            m.mainTexture = assetRef.LoadFromAssetBundle(textureName, AssetResourceType.Texture) as Texture2D;
        }
        else
        {
            m.mainTexture = null;
        }
    }

    public static void SetRenderQueue(int ctrlHandle, int renderQueue)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        Material m = go.GetComponent<MeshRenderer>().material;
        // Materials with higher render queues draw later, so this orders this object against
        // others.
        m.renderQueue = renderQueue;
    }

    public static void SetShader(int ctrlHandle, string shaderName)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        Material m = go.GetComponent<MeshRenderer>().material;
        // The shader is fetched by name from ShaderCache and replaces the material's shader.
        m.shader = ShaderCache.Find(shaderName);
    }

    public static void SetColor(int ctrlHandle, float r, float g, float b, float a)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        Material m = go.GetComponent<MeshRenderer>().material;
        // Writes the "_Color" property, so it only shows on shaders that declare it.
        m.SetColor("_Color", new Color(r, g, b, a));
    }

    public static void SetTrans(int ctrlHandle, float a)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        Material m = go.GetComponent<MeshRenderer>().material;
        // Writes the "_TransVal" float, which only has an effect on shaders that read it.
        m.SetFloat("_TransVal", a);
    }

    public static void SetTextureScale(int ctrlHandle, float col, float row)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        Material m = go.GetComponent<MeshRenderer>().material;
        // Sets the main texture tiling. For example, (0.25, 0.5) shows a quarter of the texture's
        // width and half its height across UVs spanning 0 to 1.
        m.SetTextureScale("_MainTex", new Vector2(col, row));
    }

    public static void SetParent(int parentCtrlHandle, int ctrlHandle)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        GameObject parentGo = GameScene.GetObject(parentCtrlHandle);

        if (parentGo == null || go == null)
        {
            return;
        }
        // Unlike the create functions, this keeps the world position and does not reset local
        // values, so the local transform changes to compensate.
        go.transform.parent = parentGo.transform;
    }

    public static int GetParent(int ctrlHandle) {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null){
            return -1;
        }
        Transform tf = go.transform.parent;
        if (tf == null) {
            return -1;
        }
        // The parent is registered through AddObject and that handle is returned. -1 means either
        // an unknown handle or an object at the scene root.
        int index = GameScene.AddObject(tf.gameObject);
        return index;
    }

    public static void SetName(int ctrlHandle, string name)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.name = name;
    }

    /// <summary>
    /// Returns the position relative to the parent. Vector3.zero on a missing handle cannot be told
    /// apart from a real origin.
    /// </summary>
    public static Vector3 GetPosition(int ctrlHandle)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return Vector3.zero;
        }
        return go.transform.localPosition;
    }

    public static void SetPosition(int ctrlHandle, Vector3 pos)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.transform.localPosition = pos;
    }

    public static Vector3 GetWorldPosistion(int ctrlHandle)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return Vector3.zero;
        }
        // Unlike GetPosition, this is the world-space position.
        return go.transform.position;
    }

    public static void SetWorldPosistion(int ctrlHandle, Vector3 pos)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.transform.position = pos;
    }

    public static void SetPositionIndex(int ctrlHandle, int index, float value)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // localPosition is a struct copy, so it is read, changed and written back. The index
        // follows Vector3's indexer: 0 is x, 1 is y, 2 is z, and any other index throws. For
        // example, index 1 with value 2 gives (x, 2, z).
        Vector3 pos = go.transform.localPosition;
        pos[index] = value;
        go.transform.localPosition = pos;
    }

    public static Vector3 GetRotationEuler(int ctrlHandle)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return Vector3.zero;
        }
        // Unity reports Euler angles in the range 0 to 360, so an angle set as -90 reads back as
        // 270.
        return go.transform.localRotation.eulerAngles;
    }

    public static void SetRotationEuler(int ctrlHandle, Vector3 euler)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // Quaternion.Euler applies z, then x, then y, and the result is relative to the parent.
        go.transform.localRotation = Quaternion.Euler(euler);
    }

    public static Vector3 GetScale(int ctrlHandle)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return Vector3.zero;
        }
        // Local scale. A missing handle yields zero, not one.
        return go.transform.localScale;
    }

    public static void SetScale(int ctrlHandle, Vector3 scale)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        go.transform.localScale = scale;
    }

    /// <summary>
    /// Converts a world point into this object's local space, including its scale. With a missing
    /// handle the point comes back unchanged.
    /// </summary>
    public static Vector3 InverseTransformPoint(int ctrlHandle, Vector3 point)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return point;
        }
        return go.transform.InverseTransformPoint(point);
    }

    public static void LookAt(int ctrlHandle, Vector3 point)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go != null)
        {
            // Turns the object so its forward (+z) axis points at the world point, using world up.
            go.transform.LookAt(point);
        }
    }

    public static void SetLayer(int ctrlHandle, int layer)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null){
            return;
        }
        // The int is cast straight to SceneLayerID, and Util.SetSceneLayer applies it.
        Util.SetSceneLayer(go,(SceneLayerID)layer);
    }

    public static void SetCamera(int ctrlHandle, float view, float near, float far, float depth, int flag)
    {
        // Resolves the handle directly to its Camera component. view is the vertical field of view
        // in degrees.
        Camera c = GameScene.GetSceneControl<Camera>(ctrlHandle);
        if (c == null)
        {
            return;
        }
        c.fieldOfView = view;
        c.nearClipPlane = near;
        c.farClipPlane = far;
        c.depth =depth;
        //默认看不到界面摄像机画的东西
        c.cullingMask = 0x1e0000;
        // The culling mask above is written on every call, replacing any mask set before. flag is
        // cast straight to CameraClearFlags, for example 1 for Skybox and 2 for SolidColor.
        c.clearFlags = (CameraClearFlags)flag;
        // In the Center layout the viewport comes from LayoutManager; any other layout gets the
        // full normalized screen, (0, 0, 1, 1).
        if(LayoutManager.CurrentLayout == LayoutType.Center){
            c.rect = LayoutManager.GetMainCameraRect();
        }else{
            c.rect = new Rect(0, 0, 1, 1);
        }
    }

    public static void SetCameraRayCast(int ctrlHandle, SLua.LuaFunction callback,int layerMask)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        GameCamera gc = ComponentUtil.GetComponent<GameCamera>(go);
        // Hands the Lua callback and its layer mask to the object's GameCamera, obtained through
        // ComponentUtil.GetComponent.
        gc.AddRayCastFunc(callback, layerMask);
    }

    public static void SetCameraUpdate(int ctrlHandle, SLua.LuaFunction callback)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        GameCamera gc = ComponentUtil.GetComponent<GameCamera>(go);
        // Assigns the per-frame Lua callback on the GameCamera, so a later call replaces it.
        gc.UpdateFunc = callback;
    }

    public static void SetUpdateCallBack(int ctrlHandle, SLua.LuaFunction callback)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // Assigns the Lua per-frame callback on the object's FrameUpdateFunction.
        FrameUpdateFunction c = ComponentUtil.GetComponent<FrameUpdateFunction>(go);
        c.UpdateFunc = callback;
    }

    public static void RemoveUpdateCallback(int ctrlHandle)
    {
        GameObject go = GameScene.GetObject(ctrlHandle);
        if (go == null)
        {
            return;
        }
        // Removes the whole component instead of clearing its callback. Object.Destroy takes
        // effect at the end of the frame.
        FrameUpdateFunction c = go.GetComponent<FrameUpdateFunction>();
        if(c != null)GameObject.Destroy(c);
    }

    public static void SetUICameraFlag(int flag)
    {
        // Takes no handle and acts on the main UI camera from LayoutManager, if one exists.
        Camera uiCamera = LayoutManager.MainUICamera;
        if (uiCamera != null)
        {
            uiCamera.clearFlags = (CameraClearFlags)flag;
        }
    }

    public static void SetSubUICameraFlag(int flag)
    {
        Camera subUICamera = LayoutManager.SubUICamera;
        // Unity's bool conversion treats a destroyed camera as false. activeSelf checks only the
        // camera object's own flag, not its parents.
        if (subUICamera && subUICamera.gameObject.activeSelf)
        {
            subUICamera.clearFlags = (CameraClearFlags)flag;
        }
    }

    public static void SetSubUICameraDepth(float depth)
    {
        Camera subUICamera = LayoutManager.SubUICamera;
        if (subUICamera && subUICamera.gameObject.activeSelf)
        {
            // Cameras with higher depth render later, so they draw over lower ones.
            subUICamera.depth = depth;
        }
    }

    public static bool SetSS(int ctrlHandle, AssetReference resRef, string prefabName)
    {
        // Gets the SSUIWidget on the object, or adds one when there is none.
        SSUIWidget ssWidget = GameScene.GetSceneControl<SSUIWidget>(ctrlHandle);
        if (ssWidget == null)
        {

            ssWidget = GameScene.GetObject(ctrlHandle).AddComponent<SSUIWidget>();
        }

        Script_SpriteStudio_PartsRoot partsRoot = ssWidget.PartsRoot;
        if (partsRoot != null)
        {
            // The old parts root is unregistered from GameScene before the new prefab is loaded.
            // The return value reports whether loading produced a parts root.
            GameScene.RemoveObject(partsRoot.gameObject);
        }
        ssWidget.SetSS(resRef, prefabName);
        return ssWidget.PartsRoot != null;
    }

    public static void ClearSS(int ctrlHandle)
    {
        GameObject parent = GameScene.GetObject(ctrlHandle);
        if (parent == null)
        {
            return;
        }
        SSUIWidget ssWidget = parent.GetComponent<SSUIWidget>();
        if (ssWidget == null)
        {
            return;
        }
        Script_SpriteStudio_PartsRoot partsRoot = ssWidget.PartsRoot;
        if (partsRoot != null)
        {
            // Same unregistering as SetSS, then the widget clears itself. Missing objects or
            // widgets do nothing.
            GameScene.RemoveObject(partsRoot.gameObject);
        }
        ssWidget.Clear();
    }

    public static void SetRenderIdOffset(int ctrlHandle, int renderIdOffset)
    {
        SSUIWidget ssWidget = GameScene.GetSceneControl<SSUIWidget>(ctrlHandle);
        if (ssWidget != null)
        {
            // A handle without an SSUIWidget is ignored.
            ssWidget.SetRenderOffSet(1, renderIdOffset);
        }
    }

    public static void PlayOnce(int ctrlHandle, string animName, SLua.LuaFunction callback)
    {
        // Passes empty label strings to the by-label version, so both entry points share one path.
        PlayOnceByLabel(ctrlHandle, animName, callback, string.Empty, string.Empty);
    }

    public static void PlayOnceByLabel(int ctrlHandle, string animName, SLua.LuaFunction callback, string labelStart, string labelEnd)
    {
        SSUIWidget ssWidget = GameScene.GetSceneControl<SSUIWidget>(ctrlHandle);
        if (ssWidget == null)
        {
            return;
        }
        // The Lua callback goes to the widget together with the optional start and end labels.
        ssWidget.PlayOnce(animName, callback, labelStart, labelEnd);
    }

    public static void PlayLoop(int ctrlHandle, string animName)
    {
        // Like PlayOnce, this passes empty labels to the by-label version.
        PlayLoopByLabel(ctrlHandle, animName, string.Empty, string.Empty);
    }

    public static void PlayLoopByLabel(int ctrlHandle, string animName, string labelStart, string labelEnd)
    {
        SSUIWidget ssWidget = GameScene.GetSceneControl<SSUIWidget>(ctrlHandle);
        if (ssWidget == null)
        {
            return;
        }
        // A handle without an SSUIWidget is ignored; otherwise the widget loops the named
        // animation between the labels.
        ssWidget.PlayLoop(animName, labelStart, labelEnd);
    }

}
