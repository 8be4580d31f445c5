/*
 * Runs an in-app update through NativeUtilsWrap and shows its progress in one lazily created
 * ProgressWindow. StartUpdate chooses between two paths: a self-update, which opens the window,
 * and a save update, which does not. The native side then reports through UpdateState and
 * UpdateProgress, and both touch the window only if it exists. Success and failure both close the
 * window, and failure also shows a dialog whose OK button exits the app.
 */
using UnityEngine;

public class SaveUpdateApk
{
    private static SaveUpdateApk _instance;

	public SaveUpdateApk()
	{
	}

    /// <summary>
    /// Creates the shared instance on the first call and reuses it after that; the public
    /// constructor can still make separate instances that do not share progressWindow.
    /// </summary>
    static public SaveUpdateApk Instance()
    {
        if (_instance == null)
        {
            _instance = new SaveUpdateApk();
        }

        return _instance;
    }

    /// <summary>
    /// Set only on the self-update path of StartUpdate and cleared by CloseProgressWindow, so
    /// SetTip and UpdateProgress do nothing during a save update.
    /// </summary>
    private Assets.Scripts.App.UI.ProgressWindow progressWindow ;

    public void StartUpdate(bool isSelfUpate)
    {
        if (isSelfUpate)
        {
            NativeUtilsWrap.WGStartGameUpdate();

            // This guard stops repeated self-update calls from opening a second window.
            if (progressWindow == null)
            {
                progressWindow = Assets.Scripts.App.UI.ProgressWindow.Show(BootStringTable.Get("UpdateApkContent"), BootStringTable.Get("UpdateApkTitle"));
                progressWindow.SetTip(BootStringTable.Get("UpdateApkVersionTip"));
            }
        }
        else
        {
            NativeUtilsWrap.WGStartSaveUpdate();
        }

        UpdateConfig.Log("StartUpdate");
    }

    /// <summary>
    /// 设置提示
    /// </summary>
    /// <param name="content"></param>
    public void SetTip(string content)
    {
        if (progressWindow!= null)
        {
            progressWindow.SetTip(content);
        }
    }

    /// <summary>
    /// 关闭进度条窗口
    /// </summary>
    void CloseProgressWindow()
    {
        if (progressWindow != null)
        {
            progressWindow.Close();
            // Clearing the field lets a later self-update open a fresh window.
            progressWindow = null; 
        }
    }

    /// <summary>
    /// 下载状态提示处理
    /// </summary>
    /// <param name="state"></param>
    public void UpdateState(long state)
    {
        if (state == 100)//下载成功
        {
            SetTip(BootStringTable.Get("SaveUpdateApkTip_Success"));
			CloseProgressWindow();
        }
        else if (state == 101)//下载中
        {
            SetTip(BootStringTable.Get("SaveUpdateApkTip_DownLoading"));
        }
        else if (state == 101)//解压中
        {
            SetTip(BootStringTable.Get("SaveUpdateApkTip_Apk"));
        }
        else if (state == 102)//下载失败
        {
            CloseProgressWindow();
			BasicTipWindow.ShowDialog(BasicTipWindowType.Ok,
				BootStringTable.Get("SaveUpdateApkTip_Fail"), BootStringTable.Get("UpdateApkTitle"), null, null,
			                          () =>{
               // The dialog's OK callback exits the app after a failed download.
               NativeUtilsWrap.Exit();
           }, null);
        }
    }

    /// <summary>
    /// 进度条提示处理
    /// </summary>
    /// <param name="receiveDataLen"></param>
    /// <param name="totalDataLen"></param>
    public void UpdateProgress(long receiveDataLen, long totalDataLen)
    {
        if (progressWindow != null)
        {
            // Integer division truncates to whole megabytes, so F2 always prints .00. For example,
            // 52428800 of 104857600 bytes becomes 50 of 100 MB, which is 50 percent. A total under
            // 1 MB becomes 0, which gives 0 percent and an empty tip.
            receiveDataLen = receiveDataLen / (1024 * 1024);
            totalDataLen = totalDataLen / (1024 * 1024);

            long parent = totalDataLen!=0? receiveDataLen * 100 / totalDataLen:0;
            string tip = (totalDataLen > 0) ? (string.Format(BootStringTable.Get("SaveUpdateApkTip_Progress"), receiveDataLen.ToString("F2"), totalDataLen.ToString("F2"))) : string.Empty;
            progressWindow.SetTip(tip);
            progressWindow.SetProgress((int)parent);
        }
    }
}
