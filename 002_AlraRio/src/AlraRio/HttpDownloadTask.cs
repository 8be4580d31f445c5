/*
 * Downloads one asset file over HTTP on a worker thread and installs it at its local storage path.
 * The constructor derives the URL, expected MD5 and size from the asset info. ThreadFunc makes
 * sure the directory exists, then calls DownloadFile up to the retry count. Each attempt streams
 * into a .tmp file, checks the MD5 when one is known, and then replaces the target file. Volatile
 * fields carry progress, error and success back to the main thread, which polls them.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using UnityEngine;

namespace AlraRio
{
    public class HttpDownloadTask : AsynTask
    {
        /// <summary>
        /// Used only when the request has no user agent yet: the platform name followed by the
        /// operating system string in parentheses.
        /// </summary>
        private static string UserAgent = Application.platform.ToString() + " (" + SystemInfo.operatingSystem + ")";

        #region private member
        private uint m_FileSize;
        private volatile uint m_DownloadSize;
        private string m_MD5;
        private string m_FileName;
        private string m_URL;
        private volatile string m_Error;
        private volatile bool m_Success;
        private string m_assetName;
        private string m_proxy;
        private AssetInfo m_AssetInfo;
        #endregion

        #region interface
        /// <summary>
        /// 构造函数;
        /// </summary>
        /// <param name="assetName">文件的名称</param>
        /// <param name="assetInfo">文件的信息</param>
        public HttpDownloadTask(string assetName, AssetInfo assetInfo, string suffix)
        {
            // 远程资源路径一律小写
            assetName = assetName.ToLower();
            // Lower-casing and normalizing happen before the URL and storage path are built, so
            // both use the same name that AssetName later reports.
            assetName = AssetCache.ResetAssetPath(assetName);
            m_assetName = assetName;
            m_AssetInfo = assetInfo;
            // UI bundles are fetched as AQ_UI, as AssetManager asks for them; other assets use the
            // current quality.
            int quality = AssetCache.IsUIBundle(assetName) ? (int)AssetQuality.AQ_UI : (int)AssetCache.CurrentQuality;
            // Formats server, name, '.', ver, quality, '.', suffix. For example, name ui/main, ver
            // v1, quality 3 and suffix unity3d give server + "ui/main.v13.unity3d"; ver and
            // quality run together with no separator.
            m_URL = string.Format("{0}{1}.{2}{3}.{4}", AssetManager.resServerUrl, assetName, assetInfo.ver, quality, suffix);
            // The ver string doubles as the expected MD5; DownloadFile checks it only when it is
            // at least 32 characters long.
            m_MD5 = assetInfo.ver;
            // The storage name is requested with AQ_NONE, so the local path does not depend on the
            // quality used in the URL.
            m_FileName = AssetManager.GetStorageFileName(assetName,AssetQuality.AQ_NONE);
            m_FileSize = assetInfo.len;
            m_DownloadSize = 0u;
        }

        /// <summary>
        /// 任务的名称;
        /// </summary>
        public string AssetName { get { return m_assetName; } }

        /// <summary>
        /// 文件的本地存储路径;
        /// </summary>
        public string FileName { get { return m_FileName; } }

        /// <summary>
        /// 下载地址;
        /// </summary>
        public string URL { get { return m_URL; } }

        /// <summary>
        /// md5值
        /// </summary>
        public string MD5 { get { return m_MD5; } }

        /// <summary>
        /// 下载错误信息或者是Md5错误信息;
        /// </summary>
        public string Error { get { return m_Error; } }

        /// <summary>
        /// 成功标记
        /// </summary>
        public bool Success { get { return m_Success; } }

        /// <summary>
        /// 进度
        /// </summary>
        public float Process
        {
            get
            {
                if (m_FileSize == 0) { return 0.0f; }
                return (float)m_DownloadSize / m_FileSize;
            }
        }

        /// <summary>
        /// 文件大小
        /// </summary>
        public uint FileSize { get { return m_FileSize; } }

        /// <summary>
        /// 已下载的大小
        /// </summary>
        public uint DownloadSize { get { return m_DownloadSize; } }

        /// <summary>
        /// 进度(字节数)
        /// </summary>
        public uint Processbytes { get { return m_DownloadSize; } }

        public string Proxy { get { return m_proxy; } }

        public AssetInfo AssetInfo { get { return m_AssetInfo; } }

        public void ResetProxy()
        {
            m_proxy = NativeUtils.GetDefaultProxy();
        }
        #endregion

        #region override
        protected override void ThreadFunc()
        {
            if (!FileUtil.CreateDirectory(m_FileName))
            {
                m_Error = string.Format("Can Not Create Directory For {0}", m_FileName);
                Debug.LogError(m_Error);
                return;
            }
            // Each attempt after the first passes isRetry, which adds a random query value to the
            // URL. The loop stops at the first success; with a retry count of 0 or less nothing is
            // downloaded and Success stays false.
            for (int i = 0; i < Constants.Web_Retry_Count; ++i)
            {
                if (DownloadFile(i > 0))
                {
                    m_Success = true;
                    m_Error = null;
                    return;
                }
            }
            // The detailed last error is logged with the URL, then replaced by the shorter message
            // that Error reports.
            if (!string.IsNullOrEmpty(m_Error))
            {
                Debug.LogError(m_URL + "\n" + m_Error);
                m_Error = string.Format("Failed UnKnown Download {0} at {1}", AssetName, m_URL);
            }
        }

        private bool DownloadFile(bool isRetry = false)
        {
            bool success = false;
            HeFileStream outputFile = null;
            HttpWebResponse response = null;
            Stream source = null;
            // Progress restarts at zero for every attempt, so Process can move backwards after a
            // failed try.
            m_DownloadSize = 0u;
            HttpWebRequest httpWebWeb = null;

            try
            {
                string header = null;
                // GetIpUri may rewrite the URL and hand back a header value; a non-null value is
                // used below as the Host header.
                string url = HttpDNSUtils.GetIpUri(m_URL, out header);
                if (isRetry)
                {
                    // A random number in [0, 1] as a query string makes each retry URL distinct.
                    url += "?r=" + UnityEngine.Random.Range(0f, 1f); 
                }
                httpWebWeb = WebRequest.Create(url) as HttpWebRequest;
                if (header != null)
                {
                    // The private webHeaders field is replaced through reflection with a
                    // CusteredHeaderCollection that writes the value as Host when serialized.
                    // GetField returns null if the runtime's HttpWebRequest has no such field, and
                    // SetValue on null then throws, which fails this attempt.
                    FieldInfo webHeaders = httpWebWeb.GetType().GetField("webHeaders", BindingFlags.GetField | BindingFlags.Instance | BindingFlags.NonPublic);
                    CusteredHeaderCollection customeHeaders = new CusteredHeaderCollection(header);
                    webHeaders.SetValue(httpWebWeb, customeHeaders);
                }
                Util.LogInfo("Unity", "DownloadTask:" + url);
                httpWebWeb.Accept = "*/*";
                httpWebWeb.ContentType = "application/octet-stream";
                httpWebWeb.KeepAlive = true;

                if (string.IsNullOrEmpty(httpWebWeb.UserAgent))
                {
                    httpWebWeb.UserAgent = HttpDownloadTask.UserAgent;
                }

                httpWebWeb.Timeout = Constants.Web_Response_TimeOut;
                httpWebWeb.ReadWriteTimeout = Constants.Web_ReadWrite_TimeOut;
                if (Constants.Web_GZip)
                {
                    httpWebWeb.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;
                }
                else
                {
                    httpWebWeb.AutomaticDecompression = DecompressionMethods.None;
                }
                using (response = httpWebWeb.GetResponse() as HttpWebResponse)
                {
                    // Only config/asset_info files take their size from the response's
                    // Content-Length, so Process uses the server's figure for them.
                    if (AssetName.StartsWith("config/asset_info"))
                    {
                        m_FileSize = (uint)response.ContentLength;
                        Util.LogInfo("Unity", AssetName + " fileSize:" + m_FileSize);
                    }
                    source = response.GetResponseStream();

                    // Writing to a .tmp sibling keeps any existing file at m_FileName intact until
                    // the new one is complete and verified.
                    string tmpFileName = m_FileName + ".tmp";
                    if (System.IO.File.Exists(tmpFileName))
                    {
                        System.IO.File.Delete(tmpFileName);
                        System.Threading.Thread.Sleep(50);
                    }
                    outputFile = new HeFileStream(tmpFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

                    byte[] data = new byte[Constants.Web_Buffer_Size];
                    int bytesRead = source.Read(data, 0, Constants.Web_Buffer_Size);
                    while (bytesRead > 0)
                    {
                        outputFile.Write(data, 0, bytesRead);
                        // Updated after every chunk so the main thread can read progress while the
                        // loop runs.
                        m_DownloadSize += (uint)bytesRead;
                        bytesRead = source.Read(data, 0, Constants.Web_Buffer_Size);
                        outputFile.Flush(true);
                    }
                    outputFile.Flush(true);
                    success = true;

                    //计算MD5;
                    if (!string.IsNullOrEmpty(m_MD5) && m_MD5.Length >= 32)
                    {
                        // Rewinds before hashing, and GetMD5 also resets Position. The result is
                        // lower-cased, but the comparison with ver is case-sensitive, so ver must
                        // be lower-case hex to match.
                        outputFile.Seek(0, SeekOrigin.Begin);
                        string md5 = FileUtil.GetMD5(outputFile).ToLower();
                        if (md5 != m_MD5)
                        {
                            m_Error = string.Format("Check Md5 {0} Failed from {1}  md5:{2}", tmpFileName, m_URL, md5);
                            Debug.LogError(m_Error);
                            // A mismatch leaves the .tmp file in place and the existing target
                            // untouched; the next attempt deletes the .tmp first.
                            success = false;
                        }
                    }

                    // 释放资源
                    outputFile.Dispose();
                    // Cleared so the finally block does not dispose it again; the file must be
                    // closed before the Move below.
                    outputFile = null;
                    //释放旧文件；
                    if (success)
                    {
                        if (System.IO.File.Exists(m_FileName))
                        {
                            // The old file is deleted first because File.Move throws when the
                            // destination already exists.
                            System.IO.File.Delete(m_FileName);
                        }
                        System.IO.File.Move(tmpFileName, m_FileName);
                    }
                }
            }
            catch (System.Exception e)
            {
                success = false;
                m_Error = string.Format("Http Download {0} Failed for {1}", URL, e.ToString());
                Debug.LogError(m_Error);
                // Any exception, including timeouts and reflection failures, ends this attempt
                // with false; the finally block still releases the streams.
                return false;
            }
            finally
            {
                if (source != null)
                {
                    source.Dispose();
                    source = null;
                }
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
                if (outputFile != null)
                {
                    outputFile.Dispose();
                    outputFile = null;
                }
            }
            return success;
        }
        #endregion
    }

}

/// <summary>
/// 自定义Header集合类，会替换掉WebHeaderCollection中的
/// </summary>
class CusteredHeaderCollection : System.Net.WebHeaderCollection
{
    /// <summary>
    /// Requires a non-empty value, which becomes the Host header; null or empty throws
    /// ArgumentNullException.
    /// </summary>
    public CusteredHeaderCollection(string commonClusterUrl)
    {
        if (string.IsNullOrEmpty(commonClusterUrl))
            throw new ArgumentNullException("commonClusterUrl");
        ClusterUrl = commonClusterUrl;
    }

    public bool HostHeaderValueReplaced { get; private set; }
    public string ClusterUrl { get; private set; }

    public override string ToString()
    {
        // Host is written just before serializing, on every call; HostHeaderValueReplaced records
        // that at least one call has happened.
        base["Host"] = this.ClusterUrl;

        string all = base.ToString();

        HostHeaderValueReplaced = true;

        return all;
    }
}
