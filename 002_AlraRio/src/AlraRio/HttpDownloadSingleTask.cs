/*
 * Runs one HttpDownloadTask from a coroutine and exposes its name, paths, error and progress. The
 * coroutine waits for the carrier-data network check, starts the inner task with a fresh proxy,
 * and raises ProcessEvent each frame until the task is done. When it finishes, a successful
 * download is recorded in AssetCache before FinishedEvent fires.
 */
using AlraRio.LuaType;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AlraRio
{
    public class HttpDownloadSingleTask : CoroutineTask
    {
        #region private member
        private HttpDownloadTask m_InnerTask;

        #endregion

        #region interface
        /// <summary>
        /// 构造函数;
        /// </summary>
        /// <param name="assetName">文件的名称</param>
        /// <param name="assetInfo">文件的信息</param>
        public HttpDownloadSingleTask(string assetName, AssetInfo assetInfo, string suffix = "unity3d")
        {
            // The inner task is built once here, so its URL and storage path are fixed at
            // construction.
            m_InnerTask = new HttpDownloadTask(assetName, assetInfo, suffix);
        }
        public event EngineEventHandler FinishedEvent;
        public event EngineEventHandler ProcessEvent;

        /// <summary>
        /// 任务的名称;
        /// </summary>
        public string AssetName { get { return m_InnerTask.AssetName; } }

        /// <summary>
        /// 文件的本地存储路径;
        /// </summary>
        public string FileName { get { return m_InnerTask.FileName; } }

        /// <summary>
        /// 下载地址;
        /// </summary>
        public string URL { get { return m_InnerTask.URL; } }

        /// <summary>
        /// 下载错误信息或者是Md5错误信息;
        /// </summary>
        public string Error { get { return m_InnerTask.Error; } }

        /// <summary>
        /// 成功标记
        /// </summary>
        public bool Success { get { return m_InnerTask.Success; } }

        /// <summary>
        /// 进度
        /// </summary>
        public float Process { get { return m_InnerTask.Process; } }

        /// <summary>
        /// 进度(字节数)
        /// </summary>
        public uint Processbytes { get { return m_InnerTask.Processbytes; } }
        #endregion

        protected override void OnFinished()
        {
            OnProcess();
            if (m_InnerTask.Success)
            {
                // 存储AssetInfo
                AssetInfo assetInfo = m_InnerTask.AssetInfo;
                assetInfo.loc = (int)AssetLocation.FileCached;
                // Unlike the batch task, the stored length is the byte count actually received
                // rather than the expected one.
                assetInfo.len = m_InnerTask.DownloadSize;
                AssetCache.SetAssetInfo(this.AssetName, assetInfo);
            }
            if (FinishedEvent != null)
            {
                FinishedEvent(this);
            }
        }

        /// <summary>
        /// Cancellation raises no event and does not touch the inner task.
        /// </summary>
        protected override void OnCanceled()
        {
        }

        protected void OnProcess()
        {
            if (ProcessEvent != null)
            {
                this.ProcessEvent(this);
            }
        }

        protected override IEnumerator CoroutineMethod()
        {
            while (Constants.NeedCheckCarrierData && !AssetManager.CheckCarrierDataNetwork())
                yield return new WaitForSeconds(1.0f);

            var task = m_InnerTask;
            // The proxy is taken from NativeUtils at start time, not at construction.
            task.ResetProxy();
            task.Run();
            // IsDone is polled once per frame; this loop has no timeout of its own.
            while (!task.IsDone)
            {
                OnProcess();
                yield return null;
            }
        }
    }
}
