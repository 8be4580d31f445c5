///<summary>
/// 控制宽屏窄屏通用的一些容器
///</summary>
using System;
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using MiniJSON;

[CustomLuaClass]
public class LayoutManager
{
    /// <summary>
    /// An extra camera that is switched on only for wide screens. UpdateLayout chooses its culling
    /// mask per layout.
    /// </summary>
    private static Camera mSubCamera;
    private static Camera mMainCamera = null;
    private static UIRoot mRoot;
    /// <summary>
    /// The cutout flag and size come from the per-device config file or, failing that, from
    /// NativeUtils. Each check recomputes both.
    /// </summary>
    private static bool mIsCutoutScreen;
    private static bool mIsWideScreen;
    private static bool mIsNarrowScreen;
    /// <summary>
    /// Cutout size in screen pixels, since UpdateLayout divides it by the screen width.
    /// </summary>
    private static int mCutout;
    private static LayoutType mCurrentLayout;

    /// <summary>
    /// Returns the same flag as IsCutoutScreen.
    /// </summary>
    public static bool IsiPhoneX
    {
        get { return mIsCutoutScreen; }
    }

    public static bool IsCutoutScreen
    {
        get { return mIsCutoutScreen; }
    }

    public static int Cutout
    {
        get { return mCutout; }
    }
    
    public static bool IsNarrowScreen
    {
        get { return mIsNarrowScreen; }
    }

    public static bool IsWideScreen
    {
        get { return mIsWideScreen; }
    }    

    public static Camera MainUICamera
    {
        get { return mMainCamera; }
    }

    public static Camera SubUICamera
    {
        get { return mSubCamera; }
    }

    [DoNotToLua]
    public static void Init(UIRoot uiRoot, Camera mainCamera, Camera subCamera)
    {
        mRoot = uiRoot;
        mMainCamera = mainCamera;
        mSubCamera = subCamera;

        mCurrentLayout = (LayoutType)PlayerPrefs.GetInt("WideScreenLayout", 0);

        UICamera.onScreenResize += OnScreenResize;
        OnScreenResize();
    }

    public static void OnScreenResize()
    {
        CheckCutoutScreen();

        Vector2 size = NGUITools.screenSize;
        // Worked thresholds: 2436x1125 gives about 2.17 and counts as wide. 2048x1536 gives 1.33
        // and counts as narrow. 1920x1080 gives 1.777, which is neither, so it gets the normal
        // layout.
        mIsWideScreen = size.x / size.y > 1.78f;
        mIsNarrowScreen = size.x / size.y < 1.5f;

        UpdateLayout();
        UIControlWrap.RecalcRootSize();
    }

    /// <summary>
    /// Unchanged content is a no-op. New content is written to the cutout file and applied only if
    /// the write succeeds.
    /// </summary>
    public static void UpdateCutoutConfig(string content)
    {
        string oldContent = ReadCutoutConfig();
        if (content == oldContent)
        {
            return;
        }

        byte[] data = Encoding.UTF8.GetBytes(content);
        if (Util.WriteAllBytesToFile(GetConfigFilePath(), data))
        {
            CheckCutoutScreen(content);
            UpdateLayout();
            UIControlWrap.RecalcRootSize();
        }
    }

    /// <summary>
    /// Returns an empty string when the file is absent or reading fails, which makes
    /// CheckCutoutScreen fall back to the native value.
    /// </summary>
    private static string ReadCutoutConfig()
    {
        try
        {
            string p = GetConfigFilePath();
            if (System.IO.File.Exists(p))
            {
                string str = System.IO.File.ReadAllText(p, Encoding.UTF8);
                return str;
            }

            return string.Empty;
        }
        catch (Exception e)
        {
            Debug.LogError("Layout:" + e.ToString());
            return string.Empty;
        }
    }

    /// <summary>
    /// Creates the config directory on first use as a side effect.
    /// </summary>
    private static string GetConfigFilePath()
    {
        string dir = AssetManager.persistDir + "/config/";
        if (!System.IO.Directory.Exists(dir))
        {
            Util.CreateDirectory(dir);
        }

        return dir + "cutout.dat";
    }


    /// <summary>
    /// With no argument, the content is read from the file. It is parsed as a JSON array of objects
    /// whose "m" is matched against SystemInfo.deviceModel. The first match decides, and its "c"
    /// gives the cutout.
    /// </summary>
    public static void CheckCutoutScreen(string content = null)
    {
        // Without a persistent directory, the previous cutout state is kept unchanged.
        if (string.IsNullOrEmpty(AssetManager.persistDir))
        {
            Debug.LogWarning("AssetManager Not Init");
            return;
        }
        if (string.IsNullOrEmpty(content))
        {
            content = ReadCutoutConfig();
        }

        if (string.IsNullOrEmpty(content))
        {
            SetDefaultCutoutConfig();
        }
        else
        {
            try
            {
                List<object> forbidList = Json.Deserialize(content) as List<object>;

                string deviceModel = SystemInfo.deviceModel;

                mIsCutoutScreen = false;
                mCutout = 0;

                foreach (object fObject in forbidList)
                {
                    Dictionary<string, object> fDic = fObject as Dictionary<string, object>;
                    string m = MiniJSONUtil.GetString(fDic, "m");
                    if (m == deviceModel)
                    {
                        int v = MiniJSONUtil.GetInt(fDic, "v", 0);
                        // A positive "v" below the SDK version skips the entry and falls back to
                        // the native default. For example, v 28 with SDK 29 uses NativeUtils,
                        // while v 28 with SDK 27 uses "c".
                        if (v > 0 && v < AppMain.Instance.GetSDKVersion())
                        {
                            break;
                        }

                        int cutout = MiniJSONUtil.GetInt(fDic, "c", 0);
                        // A matching entry with "c" of 0 or less leaves the screen marked as
                        // having no cutout and does not consult NativeUtils.
                        if (cutout > 0)
                        {
                            mIsCutoutScreen = true;
                            mCutout = cutout;
                        }

                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // Content that is not a JSON array throws inside the loop. Like a missing match,
                // it ends in the native default.
                Debug.LogError(e);
            }

            SetDefaultCutoutConfig();
        }
    }

    private static void SetDefaultCutoutConfig()
    {
        int cutout = NativeUtils.GetSafeCutout();
        if (cutout > 0)
        {
            mIsCutoutScreen = true;
            mCutout = cutout;
        }
        else
        {
            mIsCutoutScreen = false;
            mCutout = 0;
        }
    }

    public static LayoutType CurrentLayout
    {
        get { return mCurrentLayout; }
    }

    /// <summary>
    /// Persists the choice under the same PlayerPrefs key that Init reads, then re-lays out at
    /// once.
    /// </summary>
    public static void ChangeLayout(LayoutType type)
    {
        if (mCurrentLayout == type)
        {
            return;
        }

        PlayerPrefs.SetInt("WideScreenLayout", (int)type);
        mCurrentLayout = type;
        UpdateLayout();
        UIControlWrap.RecalcRootSize();
    }

    ///<summary>
    /// 设计有：
    /// 1. 窄屏宽度 960
    /// 2. 普通屏宽度 1136
    /// 3. 针对宽屏有两种显示模式
    ///</summary>
    public static void UpdateLayout()
    {

        // Every call first resets the root height, the main camera rect and the sub camera, so
        // each branch below starts from the same state.
        Vector2 size = NGUITools.screenSize;
        float ratio = size.x / size.y;

        mRoot.manualHeight = 640;
        mRoot.fitHeight = true;

        mMainCamera.rect = new Rect(0f, 0f, 1f, 1f);
        mSubCamera.gameObject.SetActive(false);

        // The wide flag is the one cached by the last OnScreenResize, while the narrow branch
        // below recomputes the ratio itself.
        if (mIsWideScreen)
        {

            LayoutType type = CurrentLayout;
            if (mCurrentLayout == LayoutType.Widescreen)
            {
                if (mIsCutoutScreen)
                {
                    // Shrinks the main viewport by the cutout and centres it. For 2436x1125 with
                    // cutout 132, x is about 0.027, width about 0.946, and manualWidth is
                    // round(640 * 2304/1125) = 1311.
                    float buJuOffset = mCutout / size.x;
                    float buJuRatio = (size.x - mCutout) / size.y ;
                    mMainCamera.rect = new Rect(buJuOffset * 0.5f, 0f, 1f - buJuOffset, 1f);
                    mSubCamera.gameObject.SetActive(true);
                    mSubCamera.cullingMask = 1 << 25;
                    mRoot.fitWidth = true;
                    mRoot.manualWidth = Mathf.RoundToInt(mRoot.manualHeight * buJuRatio);
                }
                else
                {
                    mMainCamera.rect = new Rect(0f, 0f, 1f, 1f);
                    mSubCamera.gameObject.SetActive(false);
                    mRoot.fitWidth = true;
                    // Without a cutout the virtual width follows the screen, so a ratio of 2.165
                    // gives 640 * 2.165 ≈ 1386.
                    mRoot.manualWidth = Mathf.RoundToInt(mRoot.manualHeight * ratio);
                }
                BottomLayerShade.Hide();
            }
            else
            {
                mSubCamera.gameObject.SetActive(true);
                mSubCamera.cullingMask = 1 << 23;
                mRoot.fitWidth = true;
                mRoot.manualWidth = 1136;
                // Confines the main viewport to a centred 1.775 aspect. For 2436x1125, rightOffset
                // = (2436 - 1996.875)/2436 ≈ 0.180, so x ≈ 0.090 and width ≈ 0.820.
                float rightOffset = (size.x - size.y * 1.775f) / size.x;
                mMainCamera.rect = new Rect(rightOffset * 0.5f, 0f, 1f - rightOffset, 1f);

                // Side band width in virtual units, plus 10. Here 0.090 / 0.820 * 1136 ≈ 124.9,
                // truncated to 124, gives 134. If a shade is already shown, Show keeps its old
                // width.
                int leftWidth = (int)(rightOffset * 0.5 / (1f - rightOffset) * mRoot.manualWidth) + 10;
                BottomLayerShade.Show(mRoot.transform, leftWidth);
            }
        }
        else if (ratio < 1.5) // narrow screen, iPad is 1.33333
        {
            mRoot.fitWidth = true;
            mRoot.manualWidth = 960;
        }
        else  // normal screen
        {

            mRoot.fitWidth = true;
            mRoot.manualWidth = 1136;
        }
    }

    public static Rect GetMainCameraRect()
    {
        return mMainCamera.rect;
    }

    public static void SetMainCameraRect(float x, float y, float w, float h)
    {
        mMainCamera.rect = new Rect(x, y, w, h);
    }
} 
