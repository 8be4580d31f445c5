/*
 * Drives one Live2D character on a GameObject. It loads the main model from MainMocData and lays
 * hair and body equipment over it. Each throttled Update feeds motions, eye blink, drag,
 * breathing, physics, lip sync and pose into the model, which is then drawn in OnRenderObject or
 * RenderAvatar. The equipment setters only mark _PartsDirty and start loading through
 * Live2DPartsCategory; the rebuild itself happens inside UpdateLive2dModel once no category is
 * still loading. Drawing, Tap and TransformToCanvasPosition all go through _Live2dToVPMatrix,
 * preceded by xForm when an animator is set, so they agree on where the canvas lies.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using live2d;
using live2d.framework;
using GameKit;
using SLua;

/// <summary>
/// Live2Dのメイン
/// </summary>
[ExecuteInEditMode]
public class Live2DModel : MonoBehaviour
{
    public TextAsset MainMocData;
    public Texture2D MainTexture;

    /// <summary>
    /// Last mouth target chosen by setSpeak, after its 1.3 scale has been applied.
    /// </summary>
    private float mouseOpenValue = 0f;
    private enum SpeakWordType{
        A, I, U, E, O,N
    }
    /// <summary>
    /// Starts at N, so the first speakPerInterval tick picks one of the five other shapes.
    /// </summary>
    private SpeakWordType _NowSpeakingWord = SpeakWordType.N;

    /// <summary>
    /// Reset in ReBuild; UpdateLive2dModel measures the breathing phase from this moment.
    /// </summary>
    private long _StartTimeMSec = 0L; //モーションのスタート時間

    /// <summary>
    /// Maps model canvas coordinates to this object's local space; built in LoadMainParts and
    /// inverted by Tap and TransformToCanvasPosition.
    /// </summary>
    private Matrix4x4 _Live2dToVPMatrix = new Matrix4x4();
    private Matrix4x4 _LastL2DToUnityMatrix = new Matrix4x4();

    private Bounds _Bounds = new Bounds();                    //モデルが占める領域

    private Live2DAnimator _Animator = null;

    private Live2DModelUnity _Live2DModel = null;            //Live2Dモデル(メイン)
    private L2DEyeBlink _EyeBlink = null;                    //自動まばたき機能
    private L2DMouseOpen _MouseOpen = null;                //口パク機能
    private L2DHitArea _HitArea = null;                                //当たり判定リスト
    private L2DPhysics _Physics = null;
    private bool _EnableHitArea = false;

    private string _LipSyncAudioKey = null;                    //リップシンクの音声キー
    private AudioSource _LipSyncAudioSource = null;            //リップシンクの音声ソース
    /// <summary>
    /// Holds the smoothed volume before _LipSyncVolumeScale is applied, so the next frame blends
    /// against unscaled values.
    /// </summary>
    private float _LastAudioVolume = 0.0f;
    private bool _SmoothingLipSync = false;
    #region 拖拽相关
    private bool _EnableBodyDrag = false;
    private float _DragX = 0.0f;
    private float _DragY = 0.0f;
    #endregion


    private const float _SpeakInterval = 0.09f;

    #region モーション関連
    /// <summary>
    /// Main and sub motions run in separate managers so one can play while the other continues;
    /// both write into the same model each update.
    /// </summary>
    L2DMotionManager _MainMotionManager = new L2DMotionManager();                    //モーション管理
    L2DMotionManager _SubMotionManager = new L2DMotionManager();                    //モーション管理
    System.Random rand = new System.Random();
    #endregion

    #region 最適化：口パク算法和拖拽

    /// <summary>
    /// 口パクの音声ボリュームの係数（大きさ調整用）
    /// </summary>
    private float _LipSyncVolumeScale = 2f;

    private L2DTargetPoint dragMgr = new L2DTargetPoint();
    #endregion

    public enum MotionPriorityType
    {
        Normal = 0, 
        Force = 1, 
    }

    public enum MotionType
    {
        MainMotionType = 0, 
        SubMotionType, 
    }

    private Camera _RenderCamera;

    /// <summary>
    /// Extra transform inserted between the object's transform and the canvas matrix, used only
    /// while _Animator is set.
    /// </summary>
    public Matrix4x4 xForm { set; get; } 

    public bool EnableHitArea
    {
        get
        {
            return _EnableHitArea;
        }

        // Turning hit testing off drops the built hit area, so the next Tap after re-enabling
        // rebuilds it from the animator.
        set
        {
            _EnableHitArea = value;
            if (!value)
            {
                _HitArea = null;
            }
        }
    }

    /// <summary>
    /// Builds a new list on each call, so speakPerInterval can remove the current word without
    /// affecting later calls.
    /// </summary>
    private List<SpeakWordType> speakWords
    {
        get
        {
            List<SpeakWordType> ret = new List<SpeakWordType>();
            ret.Add(SpeakWordType.A);
            ret.Add(SpeakWordType.I);
            ret.Add(SpeakWordType.U);
            ret.Add(SpeakWordType.E);
            ret.Add(SpeakWordType.O);
            ret.Add(SpeakWordType.N);
            return ret;
        }
    }

    public Live2DAnimator Animator
    {
        get
        {
            return _Animator;
        }

        // Physics is reloaded only when the new animator carries physics data; otherwise the
        // previous _Physics instance stays in place.
        set
        {
            _Animator = value;
            if (_Animator != null)
            {
                if (_Animator.PhysicsData != null)
                {
                    _Physics = L2DPhysics.load(_Animator.PhysicsData);
                }
            }
        }
    }

    public Camera RenderCamera
    {
        get
        {
            return _RenderCamera;
        }
        set
        {
            _RenderCamera = value;
        }
    }

    public UIWidget HolderWidget { get; set; }

    /// <summary>
    /// The part categories are created before loading so ForceLoadAll can start their coroutines on
    /// this MonoBehaviour.
    /// </summary>
    void Start()
    {
        if (_HairParts == null) _HairParts = new Live2DPartsCategory(this);
        if (_BodyParts == null) _BodyParts = new Live2DPartsCategory(this);
        if (_Live2DModel == null)
        {
            this.ForceLoadAll();
        }
    }

    /// <summary>
    /// Once the model is released, Update, OnRenderObject and RenderAvatar skip it until
    /// ForceLoadAll or a rebuild loads it again.
    /// </summary>
    public void Clear()
    {
        if (_Live2DModel != null)
        {
            _Live2DModel.releaseModel();
            _Live2DModel = null;
        }
    }

    #region 装备相关
    [SerializeField]
    protected string _AvatarName;
    public string AvatarName
    {
        get
        {
            return _AvatarName;
        }
        set
        {
            if (_AvatarName != value)
            {
                _AvatarName = value;
                _PartsDirty = true;
            }
        }
    }

    [SerializeField]
    protected string _HairEquipName;
    public string HairEquipName
    {
        get
        {
            return _HairEquipName;
        }
        // A changed hair name marks the parts dirty and starts a new load; UpdateLive2dModel
        // rebuilds once the category stops loading.
        set
        {
            if (_HairEquipName != value)
            {
                _HairEquipName = value;
                _PartsDirty = true;
                if (_HairParts == null) _HairParts = new Live2DPartsCategory(this);
                _HairParts.AsyncLoadHair();
            }
        }
    }

    [SerializeField]
    protected string _BodyEquipName;
    public string BodyEquipName
    {
        get
        {
            return _BodyEquipName;
        }
        set
        {
            if (_BodyEquipName != value)
            {
                _BodyEquipName = value;
                _PartsDirty = true;
                if (_BodyParts == null) _BodyParts = new Live2DPartsCategory(this);
                _BodyParts.AsyncLoadBody();
            }
        }
    }
    private Live2DPartsCategory _HairParts;
    private Live2DPartsCategory _BodyParts;

    #endregion

    /// <summary>
    /// Loads the main model at once, then restarts the hair and body loads for any equipment name
    /// already set, leaving the attach step to ReBuild.
    /// </summary>
    public void ForceLoadAll()
    {
        LoadMainParts();
        if (!string.IsNullOrEmpty(_HairEquipName))
        {
            if (_HairParts == null) _HairParts = new Live2DPartsCategory(this);
            _PartsDirty = true;
            _HairParts.AsyncLoadHair();
        }
        if (!string.IsNullOrEmpty(_BodyEquipName))
        {
            if (_BodyParts == null) _BodyParts = new Live2DPartsCategory(this);
            _PartsDirty = true;
            _BodyParts.AsyncLoadBody();
        }
    }

    /// <summary>
    /// Reloads the model from MainMocData before attaching parts, so parts from an earlier build
    /// are not kept. If a category is still loading or no model loads, _PartsDirty stays true and
    /// the next update tries again. Init runs after the parts are set, and the start time resets so
    /// breathing restarts its cycle.
    /// </summary>
    void ReBuild()
    {
        if ((_HairParts != null && _HairParts.IsLoading) || (_BodyParts != null && _BodyParts.IsLoading))
        { //코루틴에서 로드중
            return;
        }
        if (!LoadMainParts())
        {
            return;
        }
        if (_HairParts != null) _HairParts.SetAvatarPart(_Live2DModel);
        if (_BodyParts != null) _BodyParts.SetAvatarPart(_Live2DModel);
        _StartTimeMSec = UtSystem.getUserTimeMSec();
        _Live2DModel.init();
        _PartsDirty = false;
    }
    #region 输入输出等回调
    /// <summary>
    /// 最近更新
    /// </summary>
    private int _UpdateCount = int.MaxValue;
    /// <summary>
    /// Shared by every Live2DModel: after each run, Update skips this many frames before running
    /// the model again.
    /// </summary>
    private static int _UpdateFrequency = 0;
    public static int UpdateFrequency
    {
        get
        {
            return _UpdateFrequency;
        }
        set
        {
            _UpdateFrequency = value;
        }
    }
    void Update()
    {
        // _UpdateCount starts at int.MaxValue, so the first frame always updates. With
        // UpdateFrequency 2 the counter goes 0, 1, 2 after a run, so the model updates every third
        // frame; with 0 it updates every frame.
        if (_UpdateCount >= _UpdateFrequency) {
            _UpdateCount = 0;
            if (_Live2DModel != null)
            {
                UpdateLive2dModel();
            }
        }
        else
        {
            _UpdateCount += 1;
        }
    }
    void OnRenderObject()
    {
        // Outside play mode every camera draws the model, so it shows in the editor; while
        // playing, only RenderCamera draws it.
        if (!Application.isPlaying || Camera.current == RenderCamera){
            if (_Live2DModel != null)
            {
                DrawToScreen();
            }
        }
    }
    #endregion
    /// <summary>
    /// Draws on demand for callers that render outside OnRenderObject.
    /// </summary>
    public void RenderAvatar()
    {
        if (_Live2DModel != null)
        {
            DrawToScreen();
        }
    }
    public void SetLipSyncAudioKey(string audioKey, bool smoothingLipSync, float volumeScale)
    {
        _LipSyncAudioKey = audioKey;
        // The cached source is dropped so CheckUpdateLipSync looks up the source for the new key
        // on its next call, and smoothing restarts from silence.
        _LipSyncAudioSource = null;        // 変更されたらリセット
        _LastAudioVolume = 0f;
        _SmoothingLipSync = smoothingLipSync;
        _LipSyncVolumeScale = volumeScale;
    }

    //リップシンク更新
    bool CheckUpdateLipSync()
    {
        // Returns true whenever a key is set, even if no source is found, so the caller skips the
        // generated mouth movement while a voice key is active.
        if (string.IsNullOrEmpty(_LipSyncAudioKey)) return false;
        if (_LipSyncAudioSource == null)
        {
            _LipSyncAudioSource = AudioManager.Instance.GetAudioSourceByKey(_LipSyncAudioKey, AudioLayerType.Voice);
        }
        if (_LipSyncAudioSource != null)
        {
            float volume = 0f;
            if (_SmoothingLipSync)
            {
                float v2 = AudioManager.GetCurrentAudioVolume(_LipSyncAudioSource);
                float abs = Mathf.Abs(_LastAudioVolume - v2);

                // Small changes move 10% toward the new volume, drops above 0.2 close at 20% per
                // frame, and rises above 0.2 open at 80%. Example: last 0.1 and current 0.6 give
                // 0.1*0.2+0.6*0.8 = 0.5, which with scale 2 sets mouth open to 1.0.
                if (abs < 0.2f)
                {
                    volume = _LastAudioVolume * 0.9f + v2 * 0.1f;
                }
                else if (_LastAudioVolume - v2 > 0.2f)
                {
                    volume = _LastAudioVolume * 0.8f + v2 * 0.2f;
                }
                else
                {
                    volume = _LastAudioVolume * 0.2f + v2 * 0.8f;
                }

                _LastAudioVolume = volume;
            }
            else
            {
                volume = AudioManager.GetCurrentAudioVolume(_LipSyncAudioSource);
            }
            _Live2DModel.setParamFloat(Live2DModel.PartsParameter.PARAM_MOUTH_OPEN_Y, volume * _LipSyncVolumeScale);
        }

        return true;
    }

    #region ドラッグ操作
    /// <summary>
    /// Drag values are applied in UpdateLive2dModel only while this is enabled.
    /// </summary>
    public void SetDragEnabled(bool enabled)
    {
        _EnableBodyDrag = enabled;
    }
    public void SetDragValue(float dragX, float dragY)
    {
        _DragX = dragX;
        _DragY = dragY;
    }
    #endregion

    /// <summary>
    /// ライブ2Dのモデルの初期化
    /// </summary>
    /// <returns>Trueの場合成功(一つのモデルになれていなかった場合はFasleを回します)</returns>
    public bool LoadMainParts()
    {
        //モデルデータの読み込み
        if (MainMocData != null)
        {
            // A new model is built from the bytes on each call, after the old one is released.
            // Without MainMocData the current model, if any, is kept.
            if (_Live2DModel != null)
            {
                _Live2DModel.releaseModel();
            }
            _Live2DModel = Live2DModelUnity.loadModel(this.MainMocData.bytes);
        }

        //モデルデータが存在していない場合はFalse
        if (_Live2DModel == null)
        {
            return false;
        }

        _PartsDirty = false;

        //マウスの管理を準備
        if (_MouseOpen != null)
            _MouseOpen = new L2DMouseOpen(_Live2DModel);

        //当たり判定を準備
        if (_HitArea != null)
            _HitArea.Initialize(_Live2DModel);

        // Physics is rebuilt for the freshly loaded model whenever the animator supplies physics
        // data.
        if (_Animator != null)
        {
            if (_Animator.PhysicsData != null)
            {
                _Physics = L2DPhysics.load(_Animator.PhysicsData);
            }
        }

        //テクスチャをセット
        _Live2DModel.setRenderMode(Live2D.L2D_RENDER_DRAW_MESH_NOW);
        if (MainTexture != null)
        {
            _Live2DModel.setTexture(0, MainTexture);
        }

        // The canvas is mapped to 2 units wide, centered on the origin, with z flipped. Unity's
        // Matrix4x4 indexer is column-major, so the 16 values are copied in column order.
        L2DModelMatrix modelMatrix = new L2DModelMatrix(_Live2DModel.getCanvasWidth(), _Live2DModel.getCanvasHeight());
        modelMatrix.setWidth(2);
        modelMatrix.multScale(1, 1, -1);
        modelMatrix.setCenterPosition(0, 0);
        float[] modelMatrixAry = modelMatrix.getArray();

        for (int j = 0; j < 16; j++)
        {
            _Live2dToVPMatrix[j] = modelMatrixAry[j];
        }

        // Scaling x and y by 10 makes the 2-unit canvas span 20 local units across.
        Matrix4x4 matrix = Matrix4x4.identity;
        matrix.m00 = 10;
        matrix.m11 = 10;
        this._Live2dToVPMatrix = matrix * _Live2dToVPMatrix;
        return true;
    }

    /// <summary>
    /// Creates the blinker only once both eyes read above 0.0001 open, taking the wider eye as the
    /// open value; returns true whenever a blinker exists.
    /// </summary>
    protected bool CheckCreateEyeBlink()
    {
        if (_EyeBlink == null)
        {
            float eyeOpenL = _Live2DModel.getParamFloat(PartsParameter.PARAM_EYE_L_OPEN);
            float eyeOpenR = _Live2DModel.getParamFloat(PartsParameter.PARAM_EYE_R_OPEN);
            if (eyeOpenL > 0.0001F && eyeOpenR > 0.0001F)
            {
                float eyeOpen = eyeOpenL;
                if (eyeOpenR > eyeOpenL) eyeOpen = eyeOpenR;
                _EyeBlink = new L2DEyeBlink(eyeOpen);
                return true;
            }
        }
        else
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Live2Dを更新する関数
    /// </summary>
    void UpdateLive2dModel()
    {
        if (_PartsDirty)
        {
            ReBuild();
        }

        if (_Live2DModel == null)
        {
            return;
        }

        // Elapsed seconds become t = 2πs, so sin(t / 3.2345) completes one breath every 3.2345
        // seconds.
        long timeMSec = UtSystem.getUserTimeMSec() - _StartTimeMSec;
        double timeSec = timeMSec / 1000.0;            // 秒単位
        double t = (timeSec * 2 * System.Math.PI);  // 2πt

        // loadParam restores the values stored by the previous saveParam, so offsets added after
        // saveParam, such as drag, do not pile up from frame to frame.
        _Live2DModel.loadParam();
        bool mainMotionUpdated = _MainMotionManager.updateParam(_Live2DModel);
        bool subMotionUpdated = _SubMotionManager.updateParam(_Live2DModel);
        // While any motion runs, the blinker is dropped; it is rebuilt from the current eye
        // openness once the motions stop.
        if (mainMotionUpdated || subMotionUpdated)
        {
            _EyeBlink = null;
        }
        else
        {
            if (CheckCreateEyeBlink())
            {
                _EyeBlink.updateParam(_Live2DModel);
            }
        }
        _Live2DModel.saveParam();

        if (_EnableBodyDrag)
        {
            // Example: drag (0.5, -0.5) adds 15 to angle X, -15 to angle Y and 0.5*-0.5*-30 = 7.5
            // to angle Z, and moves body X and the eyeballs by the raw drag.
            _Live2DModel.addToParamFloat(PartsParameter.PARAM_ANGLE_X, _DragX * 30, 1F);
            _Live2DModel.addToParamFloat(PartsParameter.PARAM_ANGLE_Y, _DragY * 30, 1F);
            _Live2DModel.addToParamFloat(PartsParameter.PARAM_ANGLE_Z, (_DragX * _DragY * -30), 1F);
            _Live2DModel.addToParamFloat(PartsParameter.PARAM_BODY_X, _DragX, 10F);
            _Live2DModel.addToParamFloat(PartsParameter.PARAM_EYE_BALL_X, _DragX, 1F);
            _Live2DModel.addToParamFloat(PartsParameter.PARAM_EYE_BALL_Y, _DragY, 1F);
        }

        // Breath swings between 0 and 1 and is set with weight 0.6.
        _Live2DModel.setParamFloat(PartsParameter.PARAM_BREATH, (float)(0.5 + 0.5 * System.Math.Sin(t / 3.2345)), 0.6F);

        if (_Physics != null)
        {
            _Physics.updateParam(_Live2DModel);
        }

        // The generated mouth movement runs only when no lip-sync key is set.
        if (!CheckUpdateLipSync() && _MouseOpen != null)
        {
            _MouseOpen.UpdateParam();
        }
        if (_Animator != null)
        {
            if (_Animator.Pose != null)
            {
                _Animator.Pose.updateParam(_Live2DModel);
            }
        }
        _Live2DModel.update();
    }
    /// <summary>
    /// The order is world transform, then the optional xForm, then canvas to local. Drawing waits
    /// until the model context no longer requires setup.
    /// </summary>
    public void DrawToScreen()
    {
        Matrix4x4 l2dMatrix;
        if (_Animator == null)
        {
            l2dMatrix = transform.localToWorldMatrix * _Live2dToVPMatrix;
        }
        else
        {
            l2dMatrix = transform.localToWorldMatrix * xForm * _Live2dToVPMatrix;
        }

        _Live2DModel.setMatrix(l2dMatrix);

        var modelContext = _Live2DModel.getModelContext();
        if (modelContext != null && !modelContext.requireSetup())
        {
            _Live2DModel.draw();
        }
    }

    /// <summary>
    /// True while either manager still has a motion running.
    /// </summary>
    public bool IsPlayingMotion()
    {
        bool ret = false;
        if (_MainMotionManager.isFinished() && _SubMotionManager.isFinished())
        {
            ret = false;
        }
        else
        {
            ret = true;
        }

        return ret;
    }

    /// <summary>
    /// Picks a random entry: NextDouble stays below 1, so with 3 motions a roll of 0.7 gives index
    /// 2. Nothing starts for an empty name, a name missing from Motions, or when there is no
    /// animator.
    /// </summary>
    public void StartMotionByGroup(MotionType motionType, string name, MotionPriorityType priority, bool withFadeIn = true)
    {
        List<L2DMotion> motions = null;
        if (_Animator != null && !string.IsNullOrEmpty(name) && _Animator.Motions != null &&
            _Animator.Motions.TryGetValue(name, out motions))
        {
            int count = motions.Count;
            int no = (int)(rand.NextDouble() * count);
            StartMotionByFile(motionType, name, no, priority, withFadeIn);
        }
    }

    public void StartMotionByFile(MotionType motionType, string name, int no, MotionPriorityType priority, bool withFadeIn)
    {
        // MainMotionType uses the main manager; any other value uses the sub manager.
        L2DMotionManager motionMgr = _MainMotionManager;
        switch (motionType)
        {
            case MotionType.MainMotionType:
                motionMgr = _MainMotionManager;
                break;
            default: 
                motionMgr = _SubMotionManager; 
                break;
        }
        List<L2DMotion> motionList = _Animator.Motions[name];
        // An index past the end of the list, or an entry with no loaded motion, clears the
        // reserved priority and starts nothing.
        if (motionList == null || motionList.Count <= no)
        {
            motionMgr.setReservePriority(0);
            return;
        }

        L2DMotion motion = motionList[no];
        AMotion m = motionList[no].Motion;
        if (m == null)
        {
            motionMgr.setReservePriority(0);
            return;
        }

        if (withFadeIn)
        {
            m.setFadeIn(motion.FadeIn);
        }
        else
        {
            m.setFadeIn(0);
        }
        m.setFadeOut(motion.FadeOut);
        // Priority is passed as its enum value: Normal 0, Force 1.
        motionMgr.startMotionPrio(m, (int)priority);
    }

    /// <summary>
    /// Runs speakPerInterval every 0.09 seconds through a CallBackPerInterval component on this
    /// object; switching it off also closes the mouth.
    /// </summary>
    public void SetAutoSpeak(bool value)
    {
        CallBackPerInterval cbpi = ComponentUtil.GetComponent<CallBackPerInterval>(this.gameObject);
        cbpi.Interval = _SpeakInterval;
        cbpi.Callback = speakPerInterval;
        cbpi.Doing = value;
        if (value == false)
        {
            endSpeak();
        }
    }
    private void speakPerInterval()
    {
        // Removing the current word leaves five choices, so the mouth shape changes on every tick.
        SpeakWordType nowWord = _NowSpeakingWord;
        List<SpeakWordType> list = speakWords;
        list.Remove(nowWord);
        setSpeak(list[rand.Next(list.Count)]);
    }

    private void setSpeak(SpeakWordType word)
    {
        // Without a model, only the word is recorded and no mouth target is set.
        if (_Live2DModel == null)
        {
            _NowSpeakingWord = word;
            return;
        }
        if (_MouseOpen == null)
        {
            _MouseOpen = new L2DMouseOpen(_Live2DModel);
        }
        switch (word)
        {
            case SpeakWordType.A:
                mouseOpenValue = 0.7f;
                break;
            case SpeakWordType.I:
                mouseOpenValue = 0.5f;
                break;
            case SpeakWordType.U:
                mouseOpenValue = 0.6f;
                break;
            case SpeakWordType.E:
                mouseOpenValue = 0.3f;
                break;
            case SpeakWordType.O:
                mouseOpenValue = 0.1f;
                break;
            case SpeakWordType.N:
                mouseOpenValue = 0;
                break;
            default:
                mouseOpenValue = 0.2f;
                break;
        }
        // All openings are scaled by 1.3, so A targets 0.91 and N stays at 0.
        mouseOpenValue *= 1.3f;
        _NowSpeakingWord = word;
        this._MouseOpen.ChangeTargetValue(mouseOpenValue);
    }
    public void endSpeak()
    {
        setSpeak(SpeakWordType.N);
    }
    public class PartsParameter
    {
        public static readonly string PARAM_ANGLE_X = "PARAM_ANGLE_X";
        public static readonly string PARAM_ANGLE_Y = "PARAM_ANGLE_Y";
        public static readonly string PARAM_ANGLE_Z = "PARAM_ANGLE_Z";
        public static readonly string PARAM_BODY_X = "PARAM_BODY_ANGLE_X";
        public static readonly string PARAM_BREATH = "PARAM_BREATH";
        public static readonly string PARAM_EYE_BALL_X = "PARAM_EYE_BALL_X";
        public static readonly string PARAM_EYE_BALL_Y = "PARAM_EYE_BALL_Y";
        public static readonly string PARAM_MOUTH_OPEN_Y = "PARAM_MOUTH_OPEN_Y";
        public static readonly string PARAM_EYE_L_OPEN = "PARAM_EYE_L_OPEN";
        public static readonly string PARAM_EYE_R_OPEN = "PARAM_EYE_R_OPEN";
    }

    /// <summary>
    /// 激活点击区域
    /// </summary>
    /// <returns></returns>
    public L2DHitArea.HitAreaType LastInputTap()
    {
        // Uses the last world position that NGUI's UICamera reported.
        return Tap(UICamera.lastWorldPosition.x, UICamera.lastWorldPosition.y);
    }

    /// <summary>
    /// Tap的处理
    /// </summary>
    public L2DHitArea.HitAreaType Tap(float worldX, float worldY)
    {
        // The hit area is built lazily on the first tap made while hit testing is enabled and an
        // animator with hit data exists.
        if (this._EnableHitArea && _HitArea == null && _Animator != null && _Animator.HitArea != null)
        {
            _HitArea = new L2DHitArea(_Animator.HitArea.HitAreas);
            _HitArea.Initialize(_Live2DModel);
        }

        if (_HitArea == null)
        {
            return L2DHitArea.HitAreaType.None;
        }

        // The point goes to local space first and then through the inverse canvas matrix, without
        // localToWorld, giving the canvas coordinates that hit areas are tested in.
        Vector3 local = this.gameObject.transform.InverseTransformPoint(new Vector3(worldX, worldY, 0));
        Matrix4x4 l2dMatrix = (_Animator == null) ? _Live2dToVPMatrix : (xForm * _Live2dToVPMatrix);

        Vector3 p = l2dMatrix.inverse.MultiplyPoint(local);
        var ret = _HitArea.IsHit(p);
        return ret;
    }

    /// <summary>
    /// Same conversion as Tap, returned without hit testing.
    /// </summary>
    public Vector3 TransformToCanvasPosition(float worldX, float worldY)
    {
        Vector3 local = this.gameObject.transform.InverseTransformPoint(new Vector3(worldX, worldY, 0));
        Matrix4x4 l2dMatrix = (_Animator == null) ? _Live2dToVPMatrix : (xForm * _Live2dToVPMatrix);

        Vector3 p = l2dMatrix.inverse.MultiplyPoint(local);
        return p;
    }

    public void SetDragManager(float x, float y)
    {
        dragMgr.Set(x, y);
    }

    public void UpdateDragManager()
    {
        dragMgr.update();
    }

    public float GetDragManagerX()
    {
        return dragMgr.getX();
    }

    public float GetDragManagerY()
    {
        return dragMgr.getY();
    }

    /// <summary>
    /// Requires a loaded model.
    /// </summary>
    public float GetCanvasWidth()
    {
        return _Live2DModel.getCanvasWidth();
    }

    public float GetCanvasHeight()
    {
        return _Live2DModel.getCanvasHeight();
    }

    #region パーツの装備 以下の処理を纏めて行う必要がある
    /// <summary>
    /// Starts true, so the first model update rebuilds with any equipment.
    /// </summary>
    private bool _PartsDirty = true;

    #endregion

    #region 移动相关实现
    LuaFunction _MoveCallbackFuc = null;
    /// <summary>
    /// Stops every iTween tween on this object and fires any pending callback, so a callback runs
    /// once whether its move finishes, is stopped or is replaced.
    /// </summary>
    public void StopMove()
    {
        iTween.Stop(this.gameObject);
        if (_MoveCallbackFuc != null)
        {
            _MoveCallbackFuc.call();
            _MoveCallbackFuc = null;
        }
    }

    public void Move(Hashtable hash, LuaFunction moveFunc)
    {
        // A new move first fires the previous move's callback.
        if (_MoveCallbackFuc != null)
        {
            _MoveCallbackFuc.call();
            _MoveCallbackFuc = null;
        }
        _MoveCallbackFuc = moveFunc;
        iTween.MoveTo(gameObject, hash);
    }
    /// <summary>
    /// Handles the tween completion message and fires the pending callback once.
    /// </summary>
    void OnTweenComplete(object param)
    {
        if (_MoveCallbackFuc != null)
        {
            _MoveCallbackFuc.call();
            _MoveCallbackFuc = null;
        }
    }

    public bool IsRunningMove()
    {
        int count = iTween.Count(gameObject);
        return count > 0;
    }
    #endregion
}
