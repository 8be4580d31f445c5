/*
 * Parses and compares three-part version strings such as "1.2.3". FromString caches one instance
 * per distinct input string, so equal strings yield the same object, which lets IsNullOrEmpty
 * compare against Empty by reference. No equality operator is defined, so == also compares
 * references. The ordering operators compare major, then mid, then min.
 */
using System;
using System.Collections.Generic;

namespace AlraRio
{
    /// <summary>
    /// 版本类
    /// </summary>
    public class Version
    {
        private int m_MajorVersion;
        private int m_MidVersion;
        private int m_MinVersion;

        /// <summary>
        /// 战役或者是副本版本
        /// 大版本更新，会废弃掉老的服务器，需要点击【前往下载】
        /// </summary>
        public int MajorVersion { get { return m_MajorVersion; } }

        /// <summary>
        /// 版本
        /// 小版本更新，提示下载新版本，老的服务器仍然可用
        /// </summary>
        public int MidVersion { get { return m_MidVersion; } }

        /// <summary>
        /// 基础库版本
        /// 基础库更新，30天后大版本更新，会废弃掉老的服务器，需要点击【前往下载】
        /// </summary>
        public int MinVersion { get { return m_MinVersion; } }

        private Version(int major, int mid, int min)
        {
            m_MajorVersion = major;
            m_MidVersion = mid;
            m_MinVersion = min;
        }

        public override string ToString()
        {
            return ToString(m_MajorVersion, m_MidVersion, m_MinVersion);
        }

        public static string ToString(int major, int mid, int min)
        {
            return string.Format("{0}.{1}.{2}", major, mid, min);
        }

        private static Dictionary<string, Version> s_AllVersion = new Dictionary<string, Version>();

        /// <summary>
        /// Requires exactly three dot-separated integer parts, none negative, so "1.2" and "1.-2.3"
        /// fail. On failure the out values may be partly filled, so they are meaningful only when
        /// the result is true.
        /// </summary>
        public static bool IsVersion(string strVersion, out int major, out int mid, out int min)
        {
            major = 0;
            mid = 0;
            min = 0;
            if (string.IsNullOrEmpty(strVersion))
            {
                return false;
            }
            string[] vers = strVersion.Split('.');
            if (vers.Length != 3)
            {
                return false;
            }

            bool success = true;
            success &= int.TryParse(vers[0], out major);
            success &= int.TryParse(vers[1], out mid);
            success &= int.TryParse(vers[2], out min);
            return success && (major >= 0 && mid >= 0 && min >= 0);
        }

        public static Version FromString(string strVersion)
        {
            if (string.IsNullOrEmpty(strVersion))
            {
                return null;
            }
            Version ver;
            // The cache key is the raw string, so "01.2.3" and "1.2.3" become separate instances
            // with equal numbers.
            if (s_AllVersion.TryGetValue(strVersion, out ver))
            {
                return ver;
            }
            int major;
            int mid;
            int min;
            if (IsVersion(strVersion, out major, out mid, out min))
            {
                ver = new Version(major, mid, min);
                s_AllVersion.Add(strVersion, ver);
                return ver;
            }
            return null;
        }

        public static Version FromInt(int major, int mid, int min)
        {
            // Goes through the string form so the same numbers share one cached instance:
            // FromInt(0, 0, 0) returns Empty. Negative parts fail parsing and give null.
            return FromString(Version.ToString(major, mid, min));
        }


        /// <summary>
        /// Must stay below s_AllVersion: static initializers run in textual order, and FromString
        /// needs the dictionary to exist.
        /// </summary>
        private static Version s_Empty = FromString("0.0.0");

        public static Version Empty { get { return s_Empty; } }

        public static bool IsNullOrEmpty(Version ver)
        {
            // True only for null or the cached 0.0.0 instance; a 0.0.0 Version built from a
            // different string such as "00.0.0" is not matched.
            return ver == null || ver == s_Empty;
        }
        public static bool operator <(Version lhs, Version rhs)
        {
            // Members are read without null checks, so a null operand throws
            // NullReferenceException. For example, 1.2.3 < 1.3.0 is decided at mid, since 2 < 3.
            if (lhs.MajorVersion < rhs.MajorVersion)
            {
                return true;
            }
            else if (lhs.MajorVersion > rhs.MajorVersion)
            {
                return false;
            }
            else if (lhs.MidVersion < rhs.MidVersion)
            {
                return true;
            }
            else if (lhs.MidVersion > rhs.MidVersion)
            {
                return false;
            }
            else
            {
                return lhs.MinVersion < rhs.MinVersion;
            }
        }
        public static bool operator >(Version lhs, Version rhs)
        {
            if (lhs.MajorVersion > rhs.MajorVersion)
            {
                return true;
            }
            else if (lhs.MajorVersion < rhs.MajorVersion)
            {
                return false;
            }
            else if (lhs.MidVersion > rhs.MidVersion)
            {
                return true;
            }
            else if (lhs.MidVersion < rhs.MidVersion)
            {
                return false;
            }
            else
            {
                return lhs.MinVersion > rhs.MinVersion;
            }
        }

        public static bool operator >=(Version lhs, Version rhs)
        {
            // Defined as the negation of <, so for equal versions both >= and <= are true.
            return !(lhs < rhs);
        }

        public static bool operator <=(Version lhs, Version rhs)
        {
            return !(lhs > rhs);
        }
    }
}
