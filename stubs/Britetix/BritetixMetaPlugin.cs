// Stand-in for the publisher SDK's BritetixMetaPlugin (device and app facts), answered for the machine the game runs on.
using System;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using UnityEngine;

/// <summary>
/// The facts the game reads for its version gate, its trackers and Lua (through SDKUtilsWrap).
/// Every answer describes this machine and this run; nothing pretends to be a phone.
/// </summary>
public static class BritetixMetaPlugin
{
    private const string _InstallKeyPref = "BritetixMetaPlugin_InstallKey";

    private static readonly string _SessionId = Guid.NewGuid().ToString("N");
    private static string _DeviceId;

    /// <summary>
    /// The version the version gate compares with appInfo's "version"/"version_max" (three
    /// parts). The start may set it through ALRARIO_APP_VERSION.
    /// </summary>
    public static string getAppVersion()
    {
        return Setting("ALRARIO_APP_VERSION", "1.0.0");
    }

    /// <summary>
    /// The build number (the appInfo request's "version" and the fourth part of
    /// NativeUtils.BundleVersion). The start may set it through ALRARIO_BUILD_VERSION.
    /// </summary>
    public static string getBuildVersion()
    {
        return Setting("ALRARIO_BUILD_VERSION", "1");
    }

    public static string getAppName()
    {
        return "AlraRio";
    }

    /// <summary>
    /// A hash of this machine's id (/etc/machine-id, else the host name), so the raw id never
    /// leaves the machine.
    /// </summary>
    public static string getDeviceId()
    {
        if (_DeviceId == null)
        {
            string source = ReadText("/etc/machine-id");
            if (string.IsNullOrEmpty(source))
            {
                source = Environment.MachineName;
            }
            _DeviceId = MathWrap.Md5(source.Trim());
        }
        return _DeviceId;
    }

    public static string getUdid()
    {
        return getDeviceId();
    }

    /// <summary>
    /// One key per install: made on first use and kept in PlayerPrefs, so it lives as long as
    /// the run folder does.
    /// </summary>
    public static string getInstallKey()
    {
        string key = PlayerPrefs.GetString(_InstallKeyPref, string.Empty);
        if (string.IsNullOrEmpty(key))
        {
            key = Guid.NewGuid().ToString("N");
            PlayerPrefs.SetString(_InstallKeyPref, key);
        }
        return key;
    }

    /// <summary>
    /// One id per process run.
    /// </summary>
    public static string getDcSessionId()
    {
        return _SessionId;
    }

    /// <summary>
    /// The iOS advertising id: there is none here.
    /// </summary>
    public static string getIDFA()
    {
        return string.Empty;
    }

    /// <summary>
    /// The Google Play advertising id: there are no Play services here.
    /// </summary>
    public static string getGoogleAid()
    {
        return string.Empty;
    }

    /// <summary>
    /// The hardware address of the first running interface that is not loopback, as
    /// "aa:bb:cc:dd:ee:ff"; empty when there is none.
    /// </summary>
    public static string getMacAddress()
    {
        try
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.OperationalStatus != OperationalStatus.Up)
                {
                    continue;
                }
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                if (mac.Length == 6)
                {
                    return BitConverter.ToString(mac).Replace("-", ":").ToLower();
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("BritetixMetaPlugin getMacAddress: " + e.Message);
        }
        return string.Empty;
    }

    /// <summary>
    /// True when the game runs as the superuser (uid 0), which is what a rooted phone lets an
    /// app do.
    /// </summary>
    public static bool isRootOrJailBroken()
    {
        string status = ReadText("/proc/self/status");
        if (status != null)
        {
            foreach (string line in status.Split('\n'))
            {
                if (line.StartsWith("Uid:"))
                {
                    string[] ids = line.Substring(4).Split(new char[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    return ids.Length > 0 && ids[0] == "0";
                }
            }
        }
        return Environment.UserName == "root";
    }

    /// <summary>
    /// True: the game is not on a handset; the engine stand-in plays the phone's part on a
    /// desktop machine, which is what the check is there to find.
    /// </summary>
    public static bool isEmulator()
    {
        return true;
    }

    /// <summary>
    /// The region of the current culture, else of LANG/LC_ALL (e.g. "en_US.UTF-8" gives "US");
    /// empty when the locale names none (the C locale).
    /// </summary>
    public static string getCountry()
    {
        string name = LocaleName();
        int end = name.IndexOfAny(new char[] { '.', '@' });
        if (end >= 0)
        {
            name = name.Substring(0, end);
        }
        int cut = name.IndexOfAny(new char[] { '_', '-' });
        return cut < 0 ? string.Empty : name.Substring(cut + 1).ToUpper();
    }

    /// <summary>
    /// The two-letter language of the locale; "en" for the C/POSIX locale, whose messages are
    /// English.
    /// </summary>
    public static string getLanguage()
    {
        string name = LocaleName();
        int cut = name.IndexOfAny(new char[] { '_', '-', '.', '@' });
        string language = (cut < 0 ? name : name.Substring(0, cut)).ToLower();
        if (language.Length < 2 || language == "iv" || language == "posix")
        {
            return "en";
        }
        return language;
    }

    /// <summary>
    /// Milliseconds since 1970-01-01 UTC, as text.
    /// </summary>
    public static string getCurTime()
    {
        return ToUnixMs(DateTime.UtcNow).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The local offset from UTC, e.g. "GMT+08:00".
    /// </summary>
    public static string getCurTimeZone()
    {
        TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
        string sign = offset < TimeSpan.Zero ? "-" : "+";
        offset = offset.Duration();
        return string.Format("GMT{0}{1:00}:{2:00}", sign, offset.Hours, offset.Minutes);
    }

    /// <summary>
    /// When the machine booted, in milliseconds since 1970-01-01 UTC, as text (from
    /// /proc/uptime, else from the tick count).
    /// </summary>
    public static string getDeviceBootTime()
    {
        double uptimeSeconds = Environment.TickCount / 1000.0;
        string uptime = ReadText("/proc/uptime");
        if (!string.IsNullOrEmpty(uptime))
        {
            double.TryParse(uptime.Split(' ')[0], NumberStyles.Float, CultureInfo.InvariantCulture, out uptimeSeconds);
        }
        long boot = ToUnixMs(DateTime.UtcNow) - (long)(uptimeSeconds * 1000.0);
        return boot.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// 0 no network, 1 Wi-Fi/LAN, 2 mobile data: read from Application.internetReachability,
    /// so it agrees with NativeUtilsWrap.GetNetworkStatus.
    /// </summary>
    public static int getNetWorkType()
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                return 1;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                return 2;
        }
        return 0;
    }

    /// <summary>
    /// The battery level in percent from /sys/class/power_supply; a machine with no battery
    /// runs on mains power and counts as full (100).
    /// </summary>
    public static int getBattery()
    {
        const string root = "/sys/class/power_supply";
        if (Directory.Exists(root))
        {
            foreach (string dir in Directory.GetDirectories(root))
            {
                string type = ReadText(Path.Combine(dir, "type"));
                string capacity = ReadText(Path.Combine(dir, "capacity"));
                int level;
                if (type != null && type.Trim() == "Battery" && capacity != null && int.TryParse(capacity.Trim(), out level))
                {
                    return level;
                }
            }
        }
        return 100;
    }

    private static string Setting(string name, string defaultValue)
    {
        string value = Environment.GetEnvironmentVariable(name);
        return string.IsNullOrEmpty(value) ? defaultValue : value.Trim();
    }

    private static string LocaleName()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        if (!string.IsNullOrEmpty(culture.Name))
        {
            return culture.Name;
        }
        foreach (string variable in new string[] { "LC_ALL", "LC_MESSAGES", "LANG" })
        {
            string value = Environment.GetEnvironmentVariable(variable);
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
        }
        return string.Empty;
    }

    private static long ToUnixMs(DateTime utc)
    {
        return (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
    }

    private static string ReadText(string path)
    {
        try
        {
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }
        catch (Exception)
        {
            return null;
        }
    }
}
