// Stand-in for the SpriteStudio 5 player for Unity, old family (1.2 style): Script_SpriteStudio_PartsRoot, Script_SpriteStudio_AnimationReferenced, Script_SpriteStudio_DrawManagerView, with the members the game added.
//
// Our own code, written from the game's callers; the play rules are described in
// Library_SpriteStudio.cs.
using System;
using System.Collections.Generic;
using Library_SpriteStudio;
using UnityEngine;

public class Script_SpriteStudio_PartsRoot : MonoBehaviour
{
    public enum PlayStyle
    {
        NO_CHANGE = -1,
        NORMAL = 0,
    }

    public int ID;
    public AnimationInformationPlay[] ListInformationPlay;
    public Material[] TableMaterial;
    public AnimationData SpriteStudioData;
    public Script_SpriteStudio_DrawManagerView DrawManagerView;

    [SerializeField]
    private Script_SpriteStudio_AnimationReferenced _SpriteStudioDataReferenced;

    [NonSerialized]
    public FunctionCallBackPlayEndParts FunctionPlayEnd;
    [NonSerialized]
    public FunctionCallBackUserDataParts FunctionUserData;

    [NonSerialized]
    private AnimationPlayer _Player;

    private AnimationPlayer Player
    {
        get { return _Player ?? (_Player = new AnimationPlayer()); }
    }

    /// <summary>
    /// The shared animation set; when none was given, one is made from this root's own
    /// ListInformationPlay.
    /// </summary>
    public Script_SpriteStudio_AnimationReferenced SpriteStudioDataReferenced
    {
        get
        {
            if (_SpriteStudioDataReferenced == null && ListInformationPlay != null && ListInformationPlay.Length > 0)
            {
                _SpriteStudioDataReferenced = ScriptableObject.CreateInstance<Script_SpriteStudio_AnimationReferenced>();
                _SpriteStudioDataReferenced.name = name;
                _SpriteStudioDataReferenced.ListInformationAnimation = ListInformationPlay;
            }
            return _SpriteStudioDataReferenced;
        }
        set { _SpriteStudioDataReferenced = value; }
    }

    public void CheckInitialize()
    {
        if (ListInformationPlay == null || ListInformationPlay.Length == 0)
        {
            Script_SpriteStudio_AnimationReferenced data = _SpriteStudioDataReferenced;
            if (data != null)
            {
                ListInformationPlay = data.ListInformationAnimation;
            }
        }
        if (SpriteStudioData == null && SpriteStudioDataReferenced != null)
        {
            SpriteStudioData = SpriteStudioDataReferenced.DataGetNode(ID);
        }
    }

    /// <summary>
    /// Stops without calling FunctionPlayEnd, and drops both callbacks.
    /// </summary>
    public void Reset()
    {
        Player.Stop();
        Player.Rate = 1f;
        FunctionPlayEnd = null;
        FunctionUserData = null;
    }

    public int AnimationGetIndexNo(string name)
    {
        CheckInitialize();
        return AnimationPlayer.IndexOf(ListInformationPlay, name);
    }

    /// <summary>
    /// kindStylePlay is not read in this stub, so every pass runs forward from the start frame to
    /// the end frame, whereas SpriteStudio's player uses the style to choose between normal and
    /// ping-pong play.
    /// </summary>
    public bool AnimationPlay(int no, int timesPlay, int frameInitial, float rateTime, PlayStyle kindStylePlay, string labelStart, int frameOffsetStart, string labelEnd, int frameOffsetEnd)
    {
        CheckInitialize();
        return Player.Play(ListInformationPlay, no, timesPlay, frameInitial, rateTime, labelStart, frameOffsetStart, labelEnd, frameOffsetEnd);
    }

    public bool AnimationCheckPlay()
    {
        return Player.Playing;
    }

    public bool AnimationCheckPause()
    {
        return Player.Paused;
    }

    public bool AnimationPause(bool flagSwitch)
    {
        Player.Paused = flagSwitch;
        return true;
    }

    public int AnimationNo
    {
        get { return Player.Index; }
    }

    public int FrameNo
    {
        get { return Player.Frame; }
    }

    void LateUpdate()
    {
        AnimationPlayer player = Player;
        if (!player.Step(Time.deltaTime, UserData))
        {
            return;
        }
        FunctionCallBackPlayEndParts callback = FunctionPlayEnd;
        FunctionPlayEnd = null;
        if (callback != null && !callback(gameObject))
        {
            Destroy(gameObject);
        }
    }

    private void UserData(AnimationInformationPlay.UserDataKey key, int frame)
    {
        FunctionCallBackUserDataParts callback = FunctionUserData;
        if (callback != null)
        {
            var data = new KeyFrame.ValueUser.Data { Text = key.Text ?? string.Empty };
            // wayBack is always false here because nothing plays backward in this stub;
            // SpriteStudio's player sets it while a ping-pong pass runs in reverse.
            callback(gameObject, string.IsNullOrEmpty(key.PartsName) ? name : key.PartsName, SpriteStudioData, Player.Index, frame, key.Frame, data, false);
        }
    }
}

/// <summary>
/// An animation set shared by the roots made from one prefab.
/// </summary>
public class Script_SpriteStudio_AnimationReferenced : ScriptableObject
{
    public AnimationInformationPlay[] ListInformationAnimation;

    [NonSerialized]
    private Dictionary<int, AnimationData> _Nodes;

    public void AddRef()
    {
    }

    public void ReleaseRef()
    {
    }

    /// <summary>
    /// No meshes are cached here.
    /// </summary>
    public void ResetMeshCache()
    {
    }

    public AnimationData DataGetNode(int id)
    {
        if (_Nodes == null)
        {
            _Nodes = new Dictionary<int, AnimationData>();
        }
        AnimationData node;
        if (!_Nodes.TryGetValue(id, out node))
        {
            node = new AnimationData { ID = id, Name = name };
            _Nodes[id] = node;
        }
        return node;
    }
}

/// <summary>
/// Draws the roots that name it: each frame it takes material copies from the pool for every
/// such root below it, with the render queue of its kind and offset.
/// </summary>
public class Script_SpriteStudio_DrawManagerView : MonoBehaviour
{
    public bool DepressMeshCache;
    public DrawManager.KindDrawQueue KindRenderQueueBase = DrawManager.KindDrawQueue.SHADER_SETTING;
    public int OffsetDrawQueue;

    [NonSerialized]
    private DrawManager.ArrayListMeshDraw _ArrayListMeshDraw;

    public DrawManager.ArrayListMeshDraw ArrayListMeshDraw
    {
        get { return _ArrayListMeshDraw ?? (_ArrayListMeshDraw = new DrawManager.ArrayListMeshDraw()); }
    }

    public void Clear()
    {
        ArrayListMeshDraw.Clear();
    }

    /// <summary>
    /// Only material copies and their render queues are prepared here, and no mesh is built or
    /// drawn, unlike SpriteStudio's draw manager view, which renders the parts of the roots it
    /// manages.
    /// </summary>
    void LateUpdate()
    {
        DrawManager.ArrayListMeshDraw lists = ArrayListMeshDraw;
        lists.Kind = KindRenderQueueBase;
        lists.Offset = OffsetDrawQueue;
        lists.Begin();
        foreach (Script_SpriteStudio_PartsRoot root in GetComponentsInChildren<Script_SpriteStudio_PartsRoot>())
        {
            if (root.DrawManagerView == this)
            {
                lists.Add(root.TableMaterial);
            }
        }
    }
}
