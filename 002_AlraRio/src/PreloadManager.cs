/*
 * Runs the boot-time asset download before the game starts. Preload loads the asset info table,
 * corrects the meta archive entry from app config, builds the set of assets still to download,
 * asks before large downloads, runs the HTTP task with a progress bar, and offers retry or
 * continue when items fail. Each success path ends by calling the stored completion callback. On a
 * review server it only loads the table and completes without downloading. Devices with too little
 * memory may be offered low quality, a limited number of times counted in PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AlraRio;

public class PreloadManager : MonoBehaviour
{
    [SerializeField]
    UIProgressBar ProgressBar;
    [SerializeField]
    UILabel LabelProgress;
    [SerializeField]
    UITexture BgTexture;
    [SerializeField]
    UILabel LabelVersion;

    /// <summary>
    /// Set by Preload and cleared in OnDestroy; the review-server path calls its own argument
    /// instead.
    /// </summary>
    Action OnComplete = null;
    /// <summary>
    /// Set when the player accepts low quality, so LoadPreloadResources also adds the streaming
    /// assets.
    /// </summary>
    bool ReloadStreamingAssets = false;
    /// <summary>
    /// After the first retry, InitDownloadTask starts the download without the size prompt.
    /// </summary>
    bool IsRetryAgain = false;
    string TotalSizeStr;
    /// <summary>
    /// Set when an "archive/" item fails, which leaves the player only retry or quit.
    /// </summary>
    bool MustBeRetry = false;
    void Start()
    {
        LabelVersion.text = NativeUtilsWrap.BundleVersion();
    }
    public void Preload(Action onComplete)
    {
        RegisterInitAssetInfoEvent();
        if (AppMain.Instance.IsReviewServer())
        {
            AssetCache.InitAssetInfoTable(() =>
            {
                UserTracker.UserPerformance(NetWorkOpCode.LoadAssetDBStartTime);
                InitMetaVersion();
                onComplete();
            });
            return;
        }
        OnComplete = onComplete;

        if (CheckLowQuality())
        {
            ShowChangeLowWindow();
        }
        else
        {
            InitAssetInfo();
        }
    }

    /// <summary>
    /// Returns true only when quality is not already low, memory is below the configured limit,
    /// ask_low_times parses as an int and fewer prompts have been shown than that. A true result
    /// also bumps the stored count. For example, with ask_low_times "2" the first two boots prompt
    /// and the third does not.
    /// </summary>
    bool CheckLowQuality()
    {
        AssetQuality currSetQulity = AssetCache.GetCurrentSetQuality();
        if (currSetQulity == AssetQuality.AQ_Low)
        {
            return false;
        }
        bool bLowQulity = false;
        bLowQulity = CheckLowQualityAndroid();
        if (!bLowQulity)
        {
            return false;
        }
        string askLowTimes = AppMain.Instance.GetAppConfigValue("ask_low_times");
        if (string.IsNullOrEmpty(askLowTimes))
        {
            return false;
        }
        int iAskLowTimes;
        if (!int.TryParse(askLowTimes, out iAskLowTimes))
        {
            return false;
        }
        int askNotUsedCount = AskNotUsedCount;
        if (askNotUsedCount < iAskLowTimes)
        {
            AskNotUsedCount = askNotUsedCount + 1;
            return true;
        }
        return false;
    }

    /// <summary>
    /// systemMemorySize is in MB; with android_memory "2048" a 1536 MB device counts as low. A
    /// missing or non-numeric value never counts as low.
    /// </summary>
    bool CheckLowQualityAndroid()
    {
        string androidMemory = AppMain.Instance.GetAppConfigValue("android_memory");
        if (string.IsNullOrEmpty(androidMemory))
        {
            return false;
        }
        int myMemory = SystemInfo.systemMemorySize;
        int iAndroidMemory;
        if (int.TryParse(androidMemory, out iAndroidMemory))
        {
            return myMemory < iAndroidMemory;
        }
        return false;
    }
    /// <summary>
    /// Lowercases the model, strips "ipad" or "iphone" and commas, and compares the rest as an int.
    /// For example, "iPhone9,1" becomes 91 against iphone_low_ver. Models that do not parse count
    /// as not low.
    /// </summary>
    bool CheckLowQualityIOS()
    {
        string currDeviceModel = SystemInfo.deviceModel.ToLower();
        string filter = null;
        string vSource = null;
        if (currDeviceModel.IndexOf("ipad") != -1)
        {
            filter = currDeviceModel.Replace("ipad", string.Empty).Replace(",", string.Empty);
            vSource = AppMain.Instance.GetAppConfigValue("ipad_low_ver");
        }
        else
        {
            filter = currDeviceModel.Replace("iphone", string.Empty).Replace(",", string.Empty);
            vSource = AppMain.Instance.GetAppConfigValue("iphone_low_ver");
        }
        if (string.IsNullOrEmpty(vSource))
        {
            return false;
        }
        int myPhoneVer;
        int lowPhoneVer;
        if (int.TryParse(filter, out myPhoneVer) && int.TryParse(vSource, out lowPhoneVer))
        {
            return myPhoneVer < lowPhoneVer;
        }
        return false;
    }
    /// <summary>
    /// The setter saves straight away, so the count survives a crash before the next automatic
    /// save.
    /// </summary>
    int AskNotUsedCount
    {
        get
        {
            return PlayerPrefs.GetInt("PreloadManager_AskNotUsedCount", 0);
        }
        set
        {
            PlayerPrefs.SetInt("PreloadManager_AskNotUsedCount", value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Of the two callbacks, the first keeps the current quality. The second switches to low
    /// quality and flags the streaming assets for download.
    /// </summary>
    void ShowChangeLowWindow()
    {
        string title = BootStringTable.Get("ChangeQualityTitle");
        string desc = BootStringTable.Get("ChangeLowQualityDesc");
        AssetQuality currSetQulity = AssetCache.GetCurrentSetQuality();
        string sourceQulity = BootStringTable.Get("QualityDesc" + (int)currSetQulity);
        desc = string.Format(desc, sourceQulity);
        string confirm = BootStringTable.Get("BtnSetQuality");
        string cancel = BootStringTable.Get("BtnGame");
        BasicTipWindow.ShowDialog(BasicTipWindowType.Ok_Cancel, desc, title, cancel, confirm,
            () =>
            {
                InitAssetInfo();
            },
            () =>
            {
                AssetCache.CurrentQuality = AssetQuality.AQ_Low;
                ReloadStreamingAssets = true;
                InitAssetInfo();
            }
        );
    }

    void InitAssetInfo()
    {
        Constants.NeedCheckCarrierData = false;
        AssetCache.InitAssetInfoTable(() =>
        {
            UserTracker.UserPerformance(NetWorkOpCode.LoadAssetDBStartTime);
            InitMetaVersion();
            LoadPreloadResources();
        });
    }

    /// <summary>
    /// Chooses the 64-bit or plain meta keys to match the Lua build. It overwrites the cached
    /// "archive/meta" entry only when its version differs from the config. A crc or len that fails
    /// to parse becomes 0, because TryParse sets 0 on failure. An empty version is only logged.
    /// </summary>
    void InitMetaVersion()
    {
        string meatVersion = null;
        string meta_crc = null;
        string meta_len = null;
        uint crc32 = 0;
        if (NativeUtils.IsUse64BitLua())
        {
            meatVersion = AppMain.Instance.GetAppConfigValue("meta_64_md5");
            meta_crc = AppMain.Instance.GetAppConfigValue("meta_64_crc");
            meta_len = AppMain.Instance.GetAppConfigValue("meta_64_len");
        }
        else
        {
            meatVersion = AppMain.Instance.GetAppConfigValue("meta_md5");
            meta_crc = AppMain.Instance.GetAppConfigValue("meta_crc");
            meta_len = AppMain.Instance.GetAppConfigValue("meta_len");
        }
        if(string.IsNullOrEmpty(meatVersion))
        {
            Util.LogError("Unity", "meta version is null ");
        }
        uint.TryParse(meta_crc, out crc32);
        string assetName = "archive/meta";
        AssetInfo assetInfo = AssetCache.GetAssetInfo(assetName);
        if (assetInfo.ver != meatVersion)
        {
            assetInfo.ver = meatVersion;
            assetInfo.loc = 0;
            assetInfo.crc = crc32;
            uint.TryParse(meta_len, out assetInfo.len);
            AssetCache.SetAssetInfo(assetName, assetInfo);
        }
    }

    void LoadPreloadResources()
    {
        if (ReloadStreamingAssets)
        {
            AlraRio.LuaType.StringList streamList = AssetManager.GetNeedDownloadStreamAssets();
            InitDownloadTask(streamList);
        }
        else
        {
            InitDownloadTask(null);
        }
    }

    /// <summary>
    /// Adds the streaming assets to the preload map. An empty map completes at once without
    /// creating a download task.
    /// </summary>
    void InitDownloadTask(AlraRio.LuaType.StringList streamList)
    {
        var map = GetPreloadMap();
        if ((object)streamList != null)
        {
            foreach (string assetName in streamList)
            {
                map[assetName] = "unity3d";
            }
        }
        if (map.Count == 0)
        {
            OnComplete();
            return;
        }
        HttpDownloadWrap.InitTask();
        HttpDownloadWrap.MaxLoadingSession = 5;
        HttpDownloadWrap.AddFileInfo(map);
        if (IsRetryAgain)
        {
            LoadRes();
        }
        else
        {
            ulong fileSize = HttpDownloadWrap.TotalFileSize;
            // Below 1 KB in total the download runs without asking (it also releases the task).
            if (fileSize < 1024)
            {
                LoadRes();
                return;
            }
            // FormatSize gives only the number, so the unit is appended here.
            string fileSizeStr = FormatSize(fileSize) + "MB";
            string desc = BootStringTable.Get("UpdateNoticeDesc");
            desc = string.Format(desc, fileSizeStr);
            string confirm = BootStringTable.Get("BtnNotUpdate");
            string cancel = BootStringTable.Get("BtnContinueUpdate");
            // The first callback starts the download; the second exits the app.
            BasicTipWindow.ShowDialog(BasicTipWindowType.Ok_Cancel, desc, null, cancel, confirm,
                () => { LoadRes(); },
                () => { NativeUtils.Exit(); }
            );
        }
    }

    /// <summary>
    /// Every value is "unity3d". The map takes UI-table entries that need download and have len of
    /// at least 1, if their names start with "ui/" or start with "archive/" without ending in
    /// "_64". It then adds names from the newline-separated preload_res config. Any exception is
    /// logged and whatever was collected so far is returned.
    /// </summary>
    Dictionary<string, string> GetPreloadMap()
    {
        var map = new Dictionary<string, string>();
        try
        {
            AssetInfoTable table = AssetCache.GetAssetInfoTable(AssetQuality.AQ_UI);
            string suffix = "_64";
            table.Foreach((assetName, assetInfo) =>
            {
                if (!AssetManager.NeedDownload(assetName) || assetInfo.len < 1)
                {
                    return;
                }
                if (assetName.StartsWith("ui/"))
                {
                    map[assetName] = "unity3d";
                }
                else if (assetName.StartsWith("archive/") &&
                    !assetName.EndsWith(suffix))
                {
                    map[assetName] = "unity3d";
                }
            });
            string preloadRes = AppMain.Instance.GetAppConfigValue("preload_res");
            string[] preloadList = preloadRes.Split(new char[] { '\n' });
            for (int index = 0; index < preloadList.Length; ++index)
            {
                // Trim also removes the '\r' left by CRLF line endings.
                string assetName = preloadList[index].Trim();
                if (AssetCache.Exists(assetName) && AssetManager.NeedDownload(assetName))
                {
                    map[assetName] = "unity3d";
                }
            }
        }
        catch (Exception ex)
        {
            Debug.LogError("GetPreloadMap:" + ex);
        }
        return map;
    }

    /// <summary>
    /// Clears MustBeRetry so only failures from this run count. It hooks the handlers before Run,
    /// then calls the progress handler once so the bar shows the starting state before the first
    /// event.
    /// </summary>
    void LoadRes()
    {
        MustBeRetry = false;
        HttpDownloadFilesTask task = HttpDownloadWrap.GetTask();
        task.FinishedEvent += OnDownloadFinished;
        task.ProcessEvent += OnDownloadPregress;
        task.DownItemErrorEvent += OnDownloadErrored;
        TotalSizeStr = FormatSize(task.TotalFileSize);
        task.Run();
        ProgressBar.gameObject.SetActive(true);
        OnDownloadPregress(task);
    }

    /// <summary>
    /// Only failures under "archive/", matched case-insensitively, make a retry mandatory; other
    /// failures can be ignored.
    /// </summary>
    void OnDownloadErrored(object sender)
    {
        HttpDownloadTask task = sender as HttpDownloadTask;
        if (!MustBeRetry && task.AssetName.ToLower().StartsWith("archive/"))
        {
            MustBeRetry = true;
        }
    }

    /// <summary>
    /// With errors, both dialogs can retry. A retry sets IsRetryAgain and rebuilds the map through
    /// LoadPreloadResources, so the size prompt is skipped.
    /// </summary>
    void OnDownloadFinished(object sender)
    {
        int errCount = HttpDownloadWrap.ErrorList.Count;
        if (errCount == 0)
        {
            OnComplete();
        }
        else
        {
            string desc = BootStringTable.Get("UpdateNoticeRetry");
            desc = string.Format(desc, errCount);
            if (MustBeRetry)
            {
                string confirm = BootStringTable.Get("BtnNotUpdate");
                string cancel = BootStringTable.Get("BtnContinueUpdate");
                BasicTipWindow.ShowDialog(BasicTipWindowType.Retry_QuitApp, desc, null, cancel, confirm,
                    () => {
                        IsRetryAgain = true;
                        LoadPreloadResources();
                    },
                    () => { NativeUtils.Exit(); }
                );
            }
            else
            {
                string confirm = BootStringTable.Get("BtnIgnore");
                string cancel = BootStringTable.Get("BtnContinueUpdate");
                BasicTipWindow.ShowDialog(BasicTipWindowType.Ok_Cancel, desc, null, confirm, cancel,
                    () =>
                    {
                        OnComplete();
                    },
                    () =>
                    {
                        IsRetryAgain = true;
                        LoadPreloadResources();
                    }
                );

            }
        }
    }

    void OnDownloadPregress(object sender)
    {
        ulong totalSize = HttpDownloadWrap.TotalFileSize;
        ulong downSize = HttpDownloadWrap.DownloadSize;
        float speed = HttpDownloadWrap.DownloadSpeed();
        // If totalSize were 0 this would be NaN or infinity.
        float progress = ((float)downSize) * 1.0f / totalSize;
        SetProgress(progress);
        string text = string.Format("{0}/{1}   {2}KB/s", FormatSize(downSize), TotalSizeStr, speed);
        SetLabel(text);
    }

    /// <summary>
    /// Converts bytes to MB, with three decimals below 1 MB and two above. For example, 524288
    /// gives "0.500" and 1572864 gives "1.50".
    /// </summary>
    string FormatSize(ulong size)
    {
        float fileSizeMB = ((float)size)/1048576.0f;
        if (fileSizeMB < 1.0f)
        {
            return string.Format("{0:0.000}", fileSizeMB);
        }
        return string.Format("{0:0.00}", fileSizeMB);
    }
    #region UI

    void SetProgress(float value)
    {
        ProgressBar.value = value;
    }

    void SetLabel(string value)
    {
        LabelProgress.text = value;
    }

    #endregion
    void OnDestroy()
    {
        OnComplete = null;
    }

    /// <summary>
    /// Must run before the asset table loads so its progress callback is in place.
    /// </summary>
    void RegisterInitAssetInfoEvent()
    {
        ProgressBar.gameObject.SetActive(true);
        SetLabel(string.Empty);
        AssetCache.SetLoadAssetInfoCallback(OnInitAssetInfoProcess);
    }

    void OnInitAssetInfoProcess(string assetName, float process, uint download)
    {
        string tip = BootStringTable.Get("InitProcessLabel");
        // Truncates and caps at 100; for example, process 0.456 shows 45.
        int p = Math.Min((int)(process * 100), 100);
        if (assetName == AssetCache.UIAssetName)
        {
            tip = string.Format(tip, "ui", p);
        }
        else
        {
            tip = string.Format(tip, "asset", p);
        }
        SetLabel(tip);
    }
}
