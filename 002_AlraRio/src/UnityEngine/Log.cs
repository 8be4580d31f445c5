/*
 * Level-filtered wrappers over Unity's Debug logging that prefix each message with a local
 * timestamp, plus a file log. LogToFile buffers lines in memory, and a pool thread started on
 * first use appends them to log/tmp.log under the persist directory about once a second.
 */
using AlraRio;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Toub.Threading;


namespace UnityEngine
{
    public class Log
    {
        /// <summary>
        /// Ordered by verbosity: a message is emitted when CurLogType is at or above its level, so
        /// Info shows everything and None shows nothing.
        /// </summary>
        public enum LogType
        {
            None,
            Exception,
            Error,
            Warning,
            Info
        }

        private const string TimeFormat = "yyyy-MM-dd H:mm:ss.fff ";

        public static LogType CurLogType = LogType.Info;

        /// <summary>
        /// Compiled only where UNITY_EDITOR is defined; elsewhere the call and its argument
        /// expressions are removed.
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public static void LogTemp(System.Object message)
        {
            Debug.Log(DateTime.Now.ToString(TimeFormat) + "Temp: " + message);
        }

        [Conditional("UNITY_EDITOR")]
        public static void LogTemp(System.Object message, UnityEngine.Object context)
        {
            Debug.Log(DateTime.Now.ToString(TimeFormat) + "Temp: " + message, context);
        }

        public static void LogInfo(System.Object message)
        {
            if (CurLogType >= LogType.Info)
            {
                Debug.Log(DateTime.Now.ToString(TimeFormat) + message);
            }
        }

        public static void LogInfo(System.Object message, UnityEngine.Object context)
        {
            if (CurLogType >= LogType.Info)
            {
                Debug.Log(DateTime.Now.ToString(TimeFormat) + message, context);
            }
        }

        public static void LogError(System.Object message)
        {
            if (CurLogType >= LogType.Error)
            {
                Debug.LogError(DateTime.Now.ToString(TimeFormat) + message);
            }
        }

        public static void LogError(System.Object message, UnityEngine.Object context)
        {
            if (CurLogType >= LogType.Error)
            {
                Debug.LogError(DateTime.Now.ToString(TimeFormat) + message, context);
            }
        }

        public static void LogException(Exception e)
        {
            if (CurLogType >= LogType.Exception)
            {
                // Debug.LogException takes no message, so the timestamp is logged as a separate
                // entry just before it.
                Debug.Log(DateTime.Now.ToString(TimeFormat));
                Debug.LogException(e);
            }
        }

        public static void LogException(Exception e, UnityEngine.Object context)
        {
            if (CurLogType >= LogType.Exception)
            {
                Debug.Log(DateTime.Now.ToString(TimeFormat));
                Debug.LogException(e, context);
            }
        }

        public static void LogWarning(System.Object message)
        {
            if (CurLogType >= LogType.Warning)
            {
                Debug.LogWarning(DateTime.Now.ToString(TimeFormat) + message);
            }
        }

        public static void LogWarning(System.Object message, UnityEngine.Object context)
        {
            if (CurLogType >= LogType.Warning)
            {
                Debug.LogWarning(DateTime.Now.ToString(TimeFormat) + message, context);
            }
        }

        #region LogToFile
        static bool isInitLogFile;
        static List<string> cacheLog;
        static StreamWriter logWriter;
        public static void LogToFile(string message)
        {
            if (string.IsNullOrEmpty(message))
                return;

            // The first call creates the buffer, file and writer thread; the file is opened with
            // append false, so it starts empty each time it is initialized.
            if (!isInitLogFile)
            {
                InitLogFile();
            }
            // The writer thread takes the same lock, so adding never interleaves with a write to
            // disk.
            lock (cacheLog)
            {
                // Lines are stamped with DateTime.Now when buffered, up to a second before they
                // reach the file.
                cacheLog.Add(string.Format("[{0}]:{1}", System.DateTime.Now, message));
            }
        }

        static void InitLogFile()
        {
            isInitLogFile = true;
            cacheLog = new List<string>();
            string fileName = AssetManager.persistDir + "/log" + "/tmp.log";
            if (!Directory.Exists(AssetManager.persistDir + "/log"))
            {
                Directory.CreateDirectory(AssetManager.persistDir + "/log");
            }
            logWriter = new StreamWriter(fileName, false, Encoding.UTF8);
            ManagedThreadPool.QueueUserWorkItem(AsynWriteToFile);
        }

        /// <summary>
        /// Runs forever on the pool thread: every second it writes and clears all buffered lines
        /// while holding the lock, flushing only when there was something to write.
        /// </summary>
        static void AsynWriteToFile(System.Object obj)
        {
            while (true)
            {
                Thread.Sleep(1000);
                lock (cacheLog)
                {
                    int len = cacheLog.Count;
                    for (int i = 0; i < len; i++)
                    {
                        logWriter.WriteLine(cacheLog[i]);
                    }
                    cacheLog.Clear();
                    if (len > 0)
                    {
                        logWriter.Flush();
                    }
                }
            }
        }
        #endregion
    }
}
