/*
 * Supplies update settings and a channel check. GetApkUpdateConfig fills a JSON template with
 * string.Format. It takes the path from Application.persistentDataPath, the version from
 * BundleVersion, the apk path from GetCurrentVersionApkPath and the service id from GetServiceId.
 * CheckChannel reads channel.bytes from streaming assets and reports whether any of its lines
 * equals the native channel id.
 */
using UnityEngine;

public class UpdateConfig
{
    public static string LOGCONTENT = string.Empty;

    public static void Log(string message)
    {
        UnityEngine.Debug.Log(message);
    }

    /// <summary>
    /// apk（写死的,非旧包）更新需要用到的配置
    /// </summary>
    public static string GetApkUpdateConfig()
    {
        string apkPath = GetCurrentVersionApkPath();

        // In this verbatim string, doubled quotes give literal quotes and doubled braces give
        // literal braces. {0} fills every path field, and because apkPath is null, {2} formats as
        // an empty string.
        string config = string.Format(@"{{
				""m_update_type"":4,
				""log_debug"":false,
				""log_error"":false,
				""apollo_path"":""{0}"",
				""User_Data"":""estar"",
				""log_save_path"":""{0}"",
                ""basic_diffupdata"":
                {{
                    ""m_diff_config_save_path"" : ""{0}"",
                    ""m_diff_temp_path"" : ""{0}"",
                    ""m_nMaxDownloadSpeed"" : 10240000,
                    ""m_apk_abspath"" : ""{2}""
                }},
                ""basic_version"":
                {{
					""m_protocol_version"":9,
                    ""m_retry_count"":6,
					""m_server_url_list"":[""tcp://mtcls.qq.com:10001"",""tcp://mtcls.qq.com:10003"",""tcp://mtcls.qq.com:10005"",""tcp://203.0.113.1:10001"",""tcp://203.0.113.1:10003"",""tcp://203.0.113.1:10005"",""tcp://203.0.113.2:10001"",""tcp://203.0.113.2:10003"",""tcp://203.0.113.2:10005"",""tcp://203.0.113.3:10001"",""tcp://203.0.113.3:10003"",""tcp://203.0.113.3:10005"",""tcp://203.0.113.4:10001"",""tcp://203.0.113.4:10003"",""tcp://203.0.113.4:10005"",""tcp://203.0.113.5:10001"",""tcp://203.0.113.5:10003"",""tcp://203.0.113.5:10005"",""tcp://203.0.113.6:10001"",""tcp://203.0.113.6:10003"",""tcp://203.0.113.6:10005""],
                    ""m_app_id"" : 1, 
					""m_service_id"":{3},
					""m_retry_interval_ms"":10,
					""m_connect_timeout_ms"":1000,
					""m_update_type"":4,
                    ""m_current_version_str"" : ""{1}""
                }}
            }}", Application.persistentDataPath, BundleVersion(), apkPath, GetServiceId());

        return config;
    }

    static string BundleVersion()
    {
        string version = SDKUtilsWrap.GetAppVersion();
        string version_r = "0";

        // For example, app version 1.2.3 yields 1.2.3.0.
        return string.Format("{0}.{1}", version, version_r);
    }

    static string GetServiceId()
    {
        // This value goes into the JSON without quotes, so it is carried as a number.
        return 165675219.ToString();
    }

    public static bool CheckChannel()
    {
        string channelId = NativeUtils.GetChannelId();
        string filePath = "channel.bytes";
        byte[] fileData = NativeUtils.ReadStreamAssetFile(filePath);
        // A missing or unreadable file counts as no match.
        if (fileData == null)
        {
            UnityEngine.Debug.Log("not found channel.bytes");
            return false;
        }

        string fileContent = System.Text.Encoding.UTF8.GetString(fileData);

        UnityEngine.Debug.LogFormat("filePath:{0},data:{1},channelId:{2}", filePath, fileContent, channelId);
        string[] configs = fileContent.Split('\n');
        for (int i = 0; i < configs.Length; i++)
        {
            // Stripping "\r" lets files with CRLF line endings match; content "abc\r\n\r\n" yields
            // "abc" plus blank entries, which are skipped.
            var channel = configs[i].Replace("\r", string.Empty).Trim();
            // The comparison is exact and case-sensitive.
            if (!string.IsNullOrEmpty(channel) && channelId.Equals(channel))
            {
                return true;
            }
        }
        return false;
    }

    public static string GetCurrentVersionApkPath()
    {
        // Returning null here makes m_apk_abspath empty in the generated config.
        return null;
    }
}
