/*
 * Rewrites HTTP and HTTPS URLs so that requests for a host go to a configured IP instead of
 * through name lookup, and this is switched on or off per host. SwitchDns flips a host's flag in
 * dicUseDnsSwitch, and each flag starts off. When AppMain.Instance.CanUseHttpDns allows it and the
 * flag is on, GetIpUri replaces the URL's authority with the server_ip config value through
 * GetHostFromCache and WGGetHostByName, or keeps the original name when no mapping applies. It
 * then returns the original authority as host, which CreateWWW and HttpDNSTask send as a Host
 * header. In every other case the URL comes back unchanged with a null host.
 */
using System;
using System.Collections.Generic;
using System.Net;
using UnityEngine;

public class HttpDNSUtils
{
    private static readonly bool DEFAULT_FIRST_SWITCH = false; 
    private static Dictionary<string, bool> dicUseDnsSwitch = new Dictionary<string, bool>();
    /// <summary>
    /// Every read and write of dicUseDnsSwitch happens inside a lock on this object.
    /// </summary>
    private static object LOCK_STATE = new object();
    private static Dictionary<string, string> dicIpv6Cache = new Dictionary<string, string>();

    /// <summary>
    /// Looks for either of two name-resolution failure texts anywhere in the message; the match is
    /// case-sensitive.
    /// </summary>
    public static bool IsDnsError(string msg)
    {
        if(string.IsNullOrEmpty(msg))
        {
            return false;
        }

        if(msg.IndexOf("UnknownHostException") != -1 || msg.IndexOf("hostname could not be found") != -1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// With addHost false the rewritten URL is still used, but no Host header is added.
    /// </summary>
    public static WWW CreateWWW(string url, byte[] data = null, Dictionary<string, string> header = null, bool addHost = true)
    {
        string host;
        string newUrl = GetIpUri(url, out host);
        if(host != null && addHost)
        {
            if(header == null)
            {
                header = new Dictionary<string, string>();
            }
            else
            {
                header = new Dictionary<string, string>(header, header.Comparer);
            }
            // This works on a copy of the caller's dictionary, and any Host key already there is replaced.
            header["Host"] = host;
            Util.LogInfo("Unity", "CreateWWW:" + newUrl);
        }

        WWW www = new WWW(newUrl, data, header);
        return www;
    }

    public static void SwitchDns(string url)
    {
        if(false == AppMain.Instance.CanUseHttpDns())
        {
            return;
        }
        
        // The scheme test lower-cases the URL and finds the text anywhere in it, not only at the
        // start.
        if(string.IsNullOrEmpty(url)
            || (url.ToLower().IndexOf("http://") == -1
             && url.ToLower().IndexOf("https://") == -1))
        {
            //不是http协议
            return;
        }

        //从URI中获取域名
        Uri u = new Uri(url);
        string host = u.Host;

        IPAddress ipAddr;
        bool isIpv4Addr = IPAddress.TryParse(host, out ipAddr);
        // A host that is already an IP literal has no name to resolve, so its flag is not touched.
        if(isIpv4Addr)
        {
            //原始为ip域名访问
            return;
        }

        bool bSwitcher = DEFAULT_FIRST_SWITCH;
        lock(LOCK_STATE)
        {
            if(dicUseDnsSwitch.ContainsKey(host))
            {
                bSwitcher = dicUseDnsSwitch[host];
            }
            // The flag toggles on each call: the first call for a host stores true, the second
            // stores false, and so on.
            dicUseDnsSwitch[host] = !bSwitcher; //加入的时候正好取反
        }
    }

    public static string GetIpUri(string url, out string host)
    {
        if(false == AppMain.Instance.CanUseHttpDns())
        {
            host = null;
            return url;
        }
        
        if(string.IsNullOrEmpty(url)
            || (url.ToLower().IndexOf("http://") == -1
             && url.ToLower().IndexOf("https://") == -1))
        {
            //不是http协议
            host = null;
            return url;
        }

        Uri u;
        // The Uri constructor throws on a malformed URL; that case is logged and the URL is
        // returned as given.
        try
        {
            //从URI中获取域名
            u = new Uri(url);
            host = u.Host;

            IPAddress ipAddr;
            bool isIpv4Addr = IPAddress.TryParse(host, out ipAddr);
            if(isIpv4Addr)
            {
                //原始为ip域名访问
                host = null;
                return url;
            }
        }
        catch (Exception ex)
        {
            //url不合法
            UnityEngine.Debug.LogError(ex);
            host = null;
            return url;
        }

        bool bSwitcher = DEFAULT_FIRST_SWITCH;
        lock(LOCK_STATE)
        {
            if(dicUseDnsSwitch.ContainsKey(host))
            {
                bSwitcher = dicUseDnsSwitch[host];
            }
        }

        // A host that has never been switched keeps the default false, so its URL is returned
        // unchanged.
        if(false == bSwitcher)
        {
            host = null;
            return url;
        }

        string ipAddress = GetHostFromCache(host, u.Port);
        url = url.Replace(u.Authority, ipAddress); //替换成ip
        host = u.Authority;
        return url;
    }

    private static string GetHostFromCache(string host, int port)
    {
        // With no mapping, the original name and port are used, so the URL keeps its target but
        // the Host header is still added.
        string dns = WGGetHostByName(host, port);
        if(dns == null)
        {
            return PackHostAndPort(host, port); //还不如本机的原域名做访问 
        }
        return dns;
    }

    public delegate string InvokeProxy();

    private static string PackHostAndPort(string host, int port)
    {
        // Uri reports -1 when no port is known; that case and port 80 both leave the port off.
        // Port 443 is written out, so an https URL gets an explicit :443.
        if(port <= 0 || port == 80)
        {
            //port为-1表示使用默认端口号，80 是默认端口。
            return host;
        }
        return string.Format("{0}:{1}", host, port);
    }

    private static string MapToIPv6(string ip)
    {
        if(dicIpv6Cache.ContainsKey(ip))
        {
            return dicIpv6Cache[ip];
        }

        try
        {
            IPAddress ipv4 = IPAddress.Parse(ip);
            if(ipv4.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
            {
                //已经是ipv6
                return ip;
            }

            ushort[] words = new ushort[8];

            words[5] = 0xFFFF;
            long bits = ipv4.Address;
            words[6] = (ushort)(((bits & 0xFF00) >> 8) | ((bits & 0xFF) << 8));
            words[7] = (ushort)(((bits & 0xFF000000) >> 24) | ((bits & 0xFF0000) >> 8));

            byte[] ipBytes = new byte[16];
            int j = 0;
            for(int i = 0; i < 8; ++i)
            {
                // Big-endian, network-byte-order
                ipBytes[j++] = (byte)((words[i] >> 8) & 0xFF);
                ipBytes[j++] = (byte)(words[i] & 0xFF);
            }

            IPAddress ipv6 = new IPAddress(ipBytes, 0);
            dicIpv6Cache[ip] = ipv6.ToString();
            return dicIpv6Cache[ip];
        }
        catch(Exception ex)
        {
            UnityEngine.Debug.LogError(ex);
        }
        
        return ip;
    }

    private static string PackHostAndPortV6(string host, int port)
    {
        if(port <= 0 || port == 80)
        {
            //port为-1表示使用默认端口号，80 是默认端口。
            return string.Format("[{0}]", host);
        }
        return string.Format("[{0}]:{1}", host, port); //ipv6地址需要用[]包起来
    }

    private static string WGGetHostByName(string host, int port)
    {
        // Only hosts found in NetClient.Instance.LogicURL are mapped, and all of them map to the
        // one server_ip value.
        if(false == NetClient.Instance.LogicURL.Contains(host))
        {
            return null;
        }

        string serverIp = AppMain.Instance.GetAppConfigValue("server_ip");
        if(string.IsNullOrEmpty(serverIp))
        {
            return null;
        }
        
        return PackHostAndPort(serverIp, port);
    }
}
