using UnityEngine;

/// <summary>
/// Store all public constant numbers and strings in this file
/// </summary>
public class Constants
{
    /// <summary>
    /// Asset load session count
    /// </summary>
    public static int Max_Asset_Load_Session_Count = 4;

    /// <summary>
    /// Indicates whether web response data should be unzipped
    /// </summary>
    public static bool Web_GZip = false;

    /// <summary>
    /// Web max working session count
    /// </summary>
    public static int Web_Max_Session_Count = 1;

    /// <summary>
    /// Web response timeout in milliseconds
    /// </summary>
    public static int Web_Response_TimeOut = 15 * 1000;

    /// <summary>
    /// Web read write timeout in milliseconds
    /// </summary>
    public static int Web_ReadWrite_TimeOut = 30 * 1000;

    /// <summary>
    /// Web response message buffer size
    /// </summary>
    public static int Web_Buffer_Size = 4 * 1024;

    /// <summary>
    /// http 最大重试次数
    /// </summary>
    public static int Web_Retry_Count = 3;

    /// <summary>
    /// 加载AssetBundle的超时时间
    /// </summary>
    public const float AssetLoadOvertimeSeconds = 60f;

    /// <summary>
    /// 业务网络请求超时时间
    /// </summary>
    public const float LogicNetRequestOverTimeSeconds = 20f;

    /// <summary>
    /// 操作界面手指/按钮/其他操作的Layer层级
    /// </summary>
    public const int CursorLayerUnderTopMost = 0;

    public static bool NeedCheckCarrierData = true;

    /// <summary>
    /// Builds a portal config key from a fixed prefix, a tag chosen by the local network address,
    /// and a trailing "a".
    /// </summary>
    public static string Debug_LocalResPath
    {
        get
        {
            // The address checks run in order and the first match wins. With no match the key is
            // just "local_res_path_a".
            string keyTmp = "local_res_path_";
            if (Network.player.ipAddress.Contains("192.168"))
            {
                keyTmp += "192";
            }
            else if (Network.player.ipAddress.Contains("10.130"))
            {
                keyTmp += "10";
            }
            keyTmp += "a";
            // Whatever the portal config holds for the key is returned as is.
            return AppMain.GetPortalConfigValue(keyTmp);
        }
    }

    /// <summary>
    /// 教科书层基础提示框层级、提示包括：警示框/确认框/审核框/排除框/推出框/餐盘服务框
    /// </summary>
    public const int BasicTipWindowLayerUnderTopMost = 10;

    /// <summary>
    /// Live2D默认动作
    /// </summary>
    public const string Live2dDefaultMotion = "idl_3";

    /// <summary>
    /// 游戏window页面模型层级
    /// </summary>
    public const int GameWindowModelLayerUnderTopMost = 20000;

    /// <summary>
    /// 游戏window打开入场动画后等待解锁输入事件的时间
    /// </summary>
    public const float GameWindowDelayTimeToUnlockInputEvent = .6f;

    /// <summary>
    /// 本地文件 备份文件偏移值
    /// </summary>
    public const string Back_File_Suffix = ".bak";
    /// <summary>
    /// 本地临时文件 备份文件偏移值
    /// </summary>
    public const string Tmp_File_Suffix = ".tmp";
}
