/*
 * Downloads a batch of assets through a bounded number of concurrent HttpDownloadTask sessions,
 * driven by a coroutine. AddFileInfo queues entries and grows the size and count totals, so all
 * files should be added before the coroutine runs. Each frame, LoadProcess first harvests finished
 * sessions, recording successes in AssetCache and failures in the error list. It then starts
 * queued entries until the session limit is reached. Progress and speed are refreshed every frame
 * until both the queue and the session list are empty.
 */
using AlraRio.LuaType;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AlraRio
{
    /// <summary>
    /// One queued download: the arguments later passed to the HttpDownloadTask constructor.
    /// </summary>
    internal class DownloadTaskInfo
    {
        public string assetName;
        public AssetInfo assetInfo;
        public string suffix;
    }

    public class HttpDownloadFilesTask : CoroutineTask
    {
        #region 事件
        public event EngineEventHandler FinishedEvent;
        public event EngineEventHandler FinishedItemEvent;
        public event EngineEventHandler DownItemErrorEvent;
        public event EngineEventHandler ProcessEvent;
        public event EngineEventHandler CancelEvent;
        #endregion

        #region 变量
        /// <summary>
        /// 下载规模;
        /// </summary>
        private ulong m_TotalFileSize;//下载总文件大小

        private ulong m_DownloadSize;//已下载大小(包括部分下载的文件)
        private ulong m_CompletedSize;//已下载完成的大小(排除部分下载的文件)
        private uint m_TotalFileCount;//总文件个数

        private uint m_DownloadFileCount;//已下载完成文件个数
        private ulong m_LastDownloadSize;//上次下载大小
        private float m_LastTime;//上次时间

        /// <summary>
        /// 错误统计;
        /// </summary>
        private LuaType.StringList m_ErrorList = new LuaType.StringList();

        /// <summary>
        /// 下载过程控制;
        /// </summary>
        private int m_MaxLoadingSession = Constants.Web_Max_Session_Count;
        /// <summary>
        /// Entries not yet started; they move into m_LoadingSession in FIFO order as slots free up.
        /// </summary>
        private LinkedList<DownloadTaskInfo> m_LoadingQueue = new LinkedList<DownloadTaskInfo>();
        /// <summary>
        /// Running sessions; each is removed once IsDone, whether it succeeded or failed.
        /// </summary>
        private LinkedList<HttpDownloadTask> m_LoadingSession = new LinkedList<HttpDownloadTask>();

        /// <summary>
        /// 下载速度;
        /// </summary>
        private float m_Speed;
        #endregion

        #region property
        /// <summary>
        /// 总文件大小
        /// </summary>
        public ulong TotalFileSize { get { return m_TotalFileSize; } }

        /// <summary>
        /// 总文件个数
        /// </summary>
        public uint TotalFileCount { get { return m_TotalFileCount; } }

        /// <summary>
        /// 已完成的文件个数
        /// </summary>
        public uint ProcessFileCount { get { return m_DownloadFileCount; } }

        /// <summary>
        /// 下载速度
        /// </summary>
        public float Speed { get { return m_Speed; } }

        /// <summary>
        /// 成功标记
        /// </summary>
        public bool Success { get { return Finished && (m_TotalFileCount == m_DownloadFileCount); } }

        /// <summary>
        /// 进度
        /// </summary>
        public float Process
        {
            get
            {
                if (m_TotalFileSize == 0)
                {
                    return 0;
                }
                // Counts only files that finished successfully; for example, 250 completed of 1000
                // total bytes gives 0.25. Bytes of failed files never enter m_CompletedSize, so
                // after a failure this stays below 1.
                return (float)m_CompletedSize / m_TotalFileSize;
            }
        }

        /// <summary>
        /// 进度(包括未下载完成的部分文件)
        /// </summary>
        public float ProcessExact
        {
            get
            {
                if (m_TotalFileSize == 0)
                {
                    return 0;
                }
                // Also includes bytes of files still in flight, which ProcessLoadingSession
                // recomputes every frame.
                return (float)m_DownloadSize / m_TotalFileSize;
            }
        }

        /// <summary>
        /// 已下载的大小
        /// </summary>
        public ulong Processbytes { get { return m_CompletedSize; } }

        /// <summary>
        /// 已下载的大小(包括部分下载的文件)
        /// </summary>
        public ulong ProcessbytesExact { get { return m_DownloadSize; } }

        /// <summary>
        /// 错误列表
        /// </summary>
        public StringList ErrorList { get { return m_ErrorList; } }

        /// <summary>
        /// 下载的最大线程数量
        /// </summary>
        public int MaxLoadingSession
        {
            get { return m_MaxLoadingSession; }
            // Clamped to 1..20, so 0 becomes 1 and 50 becomes 20. The initial value from Constants
            // does not pass through this setter.
            set { m_MaxLoadingSession = Mathf.Min(20, Mathf.Max(value, 1)); }
        }
        #endregion

        #region method
        /// <summary>
        /// 添加下载项
        /// </summary>
        /// <param name="assetName">assetName:asset的名称</param>
        /// <param name="assetInfo">assetInfo:asset的信息</param>
        public void AddFileInfo(string assetName, AssetInfo assetInfo, string suffix = "unity3d")
        {
            // An empty name is only logged and listed as an error. It is not queued and adds
            // nothing to the totals, so it does not count against Success.
            if (string.IsNullOrEmpty(assetName))
            {
                AddError(string.Empty, assetName);
                return;
            }
            DownloadTaskInfo taskInfo = new DownloadTaskInfo();
            taskInfo.assetName = assetName;
            taskInfo.assetInfo = assetInfo;
            taskInfo.suffix = suffix;
            m_LoadingQueue.AddLast(taskInfo);
            // The expected length from assetInfo feeds the progress denominator; the bytes
            // actually received may differ.
            m_TotalFileSize += assetInfo.len;
            m_TotalFileCount++;
        }
        #endregion

        protected override void OnFinished()
        {
            // Sends a last progress event before FinishedEvent so listeners see the final counts.
            OnProcess();
            if (FinishedEvent != null)
            {
                FinishedEvent(this);
            }
        }

        protected override void OnCanceled()
        {
            if (CancelEvent != null)
            {
                CancelEvent(this);
            }
        }

        protected override IEnumerator CoroutineMethod()
        {
            // While carrier data must be checked and the check fails, this polls once per second
            // before doing anything else.
            while (Constants.NeedCheckCarrierData && !AssetManager.CheckCarrierDataNetwork())
                yield return new WaitForSeconds(1.0f);

            // LoadProcess both advances the work and reports completion, so an empty batch
            // finishes on the first call.
            while (!LoadProcess())
            {
                // The same network wait repeats between frames and pauses new session starts;
                // nothing here stops sessions that are already running.
                while (Constants.NeedCheckCarrierData && !AssetManager.CheckCarrierDataNetwork())
                    yield return new WaitForSeconds(1.0f);

                OnProcess();
                CalcSpeed();
                yield return null;
            }
        }

        private bool LoadProcess()
        {
            // Harvesting first frees slots that the loop below can refill in the same frame.
            ProcessLoadingSession();
            var node = m_LoadingQueue.First;
            while (node != null)
            {
                // Stops at the first entry that finds no free slot, leaving the rest of the queue
                // for later frames.
                if (m_LoadingSession.Count < MaxLoadingSession)
                {
                    AddLoadSession(node.Value);
                    var tmpNode = node;
                    node = node.Next;
                    m_LoadingQueue.Remove(tmpNode);
                }
                else
                {
                    break;
                }
            }
            if (m_LoadingQueue.Count == 0 && m_LoadingSession.Count == 0)
            {
                return true;
            }
            return false;
        }

        private void AddLoadSession(DownloadTaskInfo taskInfo)
        {
            var task = new HttpDownloadTask(taskInfo.assetName, taskInfo.assetInfo, taskInfo.suffix);
            task.ResetProxy();
            task.Run();
            m_LoadingSession.AddLast(task);
        }

        private void ProcessLoadingSession()
        {
            // Starts from the completed bytes and adds each live session's progress, so the total
            // is rebuilt each frame rather than accumulated across frames.
            m_DownloadSize = m_CompletedSize;
            var session = m_LoadingSession.First;
            while (session != null)
            {
                m_DownloadSize += session.Value.Processbytes;
                if (session.Value.IsDone)
                {
                    if (session.Value.Success)
                    {
                        // Successful bytes move into m_CompletedSize before the session is
                        // removed, so they stay counted in m_DownloadSize on the next rebuild.
                        m_CompletedSize += session.Value.Processbytes;
                        ++m_DownloadFileCount;
                        // 存储AssetInfo
                        AssetInfo assetInfo = session.Value.AssetInfo;
                        // Marks the asset as cached on disk and stores it under the session's
                        // lower-cased, path-reset name.
                        assetInfo.loc = (int)AssetLocation.FileCached;
                        AssetCache.SetAssetInfo(session.Value.AssetName, assetInfo);
                        if (FinishedItemEvent != null)
                        {
                            this.FinishedItemEvent(session.Value);
                        }
                    }
                    else
                    {
                        // The session's MD5, which is the asset's ver string, becomes the version
                        // text of the error message.
                        AddError(session.Value.MD5, session.Value.AssetName);
                        if (DownItemErrorEvent != null)
                        {
                            DownItemErrorEvent(session.Value);
                        }
                    }
                    // The next node is taken before removal because a removed LinkedListNode no
                    // longer links to its neighbours.
                    var tmp = session.Next;
                    m_LoadingSession.Remove(session);
                    session = tmp;
                }
                else
                {
                    session = session.Next;
                }
            }
        }

        private void AddError(string ver, string assetName)
        {
            // For name ui/main and version v1 this produces "Failed Download ui/main at v1".
            string error = string.Format("Failed Download {0} at {1}", assetName, ver);
            Log.LogError(error);
            m_ErrorList.Add(error);
        }

        private void OnProcess()
        {
            if (ProcessEvent != null)
            {
                ProcessEvent(this);
            }
        }

        private void CalcSpeed()
        {
            // Recomputes only after at least 2 seconds of real time have passed; m_LastTime starts
            // at 0, so the first rate spans from startup.
            float deltaTime = Time.realtimeSinceStartup - m_LastTime;
            if (deltaTime < 2.0f)
            {
                return;
            }
            // Bytes per second divided by 1024 and rounded to one decimal: 1,048,576 bytes over
            // 2.0 s gives 512.0.
            m_Speed = (float)(m_DownloadSize - m_LastDownloadSize) / deltaTime / 1024.0f;
            m_Speed = (float)System.Math.Round(m_Speed, 1);
            if (m_Speed < 0.0f)
            {
                m_Speed = 0.0f;
            }
            m_LastTime = Time.realtimeSinceStartup;
            m_LastDownloadSize = m_DownloadSize;
        }
    }
}
