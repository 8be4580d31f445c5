/*
 * Static file helpers used by the download code. They join path pieces with a slash, create the
 * directory a file path needs, compute MD5 hex digests of a stream, byte array or file, and look
 * up file lengths. Failures are logged and returned as false, an empty string or zero rather than
 * thrown, so callers must check return values.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

namespace AlraRio
{
    public class FileUtil
    {
        /// <summary>
        /// 合并路径
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        public static string PathCombine(string path1, string path2)
        {
            // Joins with a forward slash only when both parts are non-empty. For example ("a",
            // "b") gives "a/b", ("a", "") gives "a", and two empty or null parts give an empty
            // string. No separators are trimmed, so ("a/", "b") gives "a//b".
            if (!string.IsNullOrEmpty(path1) && !string.IsNullOrEmpty(path2))
            {
                return string.Format("{0}/{1}", path1, path2);
            }
            else if (!string.IsNullOrEmpty(path1))
            {
                return path1;
            }
            else if (!string.IsNullOrEmpty(path2))
            {
                return path2;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 合并路径
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <returns></returns>
        public static string PathCombine(string path1, string path2, string path3)
        {
            // Folds left, so an empty piece anywhere is skipped: ("a", null, "c") gives "a/c".
            return PathCombine(PathCombine(path1, path2), path3);
        }

        public static bool CreateDirectory(string fileOrPathName)
        {
            try
            {
                string path;
                // A non-empty extension marks the argument as a file, so its parent directory is
                // created: "x/y/z.bin" creates "x/y", while "x/y" is created as given. A directory
                // whose last segment contains a dot is therefore treated as a file.
                string ext = System.IO.Path.GetExtension(fileOrPathName);
                if (string.IsNullOrEmpty(ext))
                {
                    path = fileOrPathName;
                }
                else
                {
                    path = System.IO.Path.GetDirectoryName(fileOrPathName);
                }
                if (System.IO.Directory.Exists(path) == true)
                {
                    return true;
                }
                return System.IO.Directory.CreateDirectory(path) != null;
            }
            catch (System.Exception e)
            {
                UnityEngine.Log.LogError(e);
                return false;
            }
        }

        public static string GetMD5(Stream str)
        {
            if (str == null)
            {
                return string.Empty;
            }
            MD5 md5 = new MD5CryptoServiceProvider();
            // Rewinds to the start so the digest covers the whole stream whatever was read before;
            // the stream must therefore be seekable.
            str.Position = 0;
            byte[] md5File = md5.ComputeHash(str);
            if (md5File != null)
            {
                // BitConverter yields upper-case hex pairs joined by dashes; removing the dashes
                // leaves 32 upper-case characters, so callers comparing against lower-case text
                // must lower-case the result first.
                return BitConverter.ToString(md5File).Replace("-", string.Empty);
            }
            else
            {
                return string.Empty;
            }
        }

        public static string GetMD5(byte[] data)
        {
            if (data == null)
            {
                return string.Empty;
            }

            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] md5File = md5.ComputeHash(data);
            if (md5File != null)
            {
                return BitConverter.ToString(md5File).Replace("-", string.Empty);
            }
            else
            {
                return string.Empty;
            }
        }

        public static string GetMD5(string path)
        {
            if (!File.Exists(path))
            {
                return string.Empty;
            }

            byte[] md5File = null;
            FileStream str = null;
            try
            {
                // Opened read-only with FileShare.Read so other readers are not blocked; any
                // exception is logged and the method then returns an empty string.
                str = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                if (str != null)
                {
                    MD5 md5 = new MD5CryptoServiceProvider();
                    md5File = md5.ComputeHash(str);
                }
            }
            catch (System.Exception e)
            {
                string error = string.Format("Compute MD5 {0} Failed For {1}", path, e.ToString());
                Log.LogError(error);
            }
            finally
            {
                if (str != null)
                {
                    str.Dispose();
                    str = null;
                }
            }
            if (md5File != null)
            {
                return BitConverter.ToString(md5File).Replace("-", string.Empty);
            }
            else
            {
                return string.Empty;
            }
        }

        public static int GetFileSize(string path)
        {
            if (!File.Exists(path))
            {
                return 0;
            }
            int fileLen = 0;
            try
            {
                var fileInfo = new System.IO.FileInfo(path);
                // Convert.ToInt32 throws OverflowException for files longer than int.MaxValue
                // bytes. That, like any other failure here, is logged and yields 0, the same value
                // returned for a missing file.
                fileLen = Convert.ToInt32(fileInfo.Length);
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
            return fileLen;
        }
    }
}
