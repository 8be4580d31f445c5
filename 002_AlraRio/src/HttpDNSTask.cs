/*
 * Rewrites a request URL on the task's worker step and then builds a Unity WWW request from it.
 * ThreadFunc passes the URL through HttpDNSUtils.GetIpUri; when a host name comes back, it copies
 * the headers, adds a Host entry and then sets IsDone. The WWW getter returns null until IsDone is
 * set, then creates the request once from the rewritten URL, body and headers. Dispose clears
 * IsDone and releases the request through NetClient.DisposeWWW.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AlraRio;

public class HttpDNSTask : AsynTask, IDisposable
{
    private WWW m_www;
    private volatile bool m_isDispose = false; //是否已经被释放

    private string m_url;
    private string m_newUrl;
    private byte[] m_data;
    private Dictionary<string, string> m_header;

    public HttpDNSTask(string url, byte[] data, Dictionary<string, string> header)
    {
        m_url = url;
        m_data = data;
        m_header = header;
    }

    /// <summary>
    /// Whichever caller first reads this after ThreadFunc has finished creates the request; later
    /// reads return that same instance.
    /// </summary>
    public WWW WWW
    {
        get
        {
            if(false == IsDone)
            {
                return null;
            }
            if(m_www == null)
            {
                m_www = new WWW(m_newUrl, m_data, m_header);
            }
            return m_www;
        }
    }

    protected override void ThreadFunc()
    {
        string host;
        m_newUrl = HttpDNSUtils.GetIpUri(m_url, out host);
        if(host != null)
        {
            if(m_header == null)
            {
                m_header = new Dictionary<string, string>();
            }
            else
            {
                // Copying keeps the caller's dictionary unchanged, and keeping its comparer keeps
                // its key matching rules.
                m_header = new Dictionary<string, string>(m_header, m_header.Comparer);
            }
            m_header["Host"] = host;
            Util.LogInfo("Unity", "ThreadFunc CreateWWW:" + m_newUrl);
        }

        IsDone = true;
    }

    public void Dispose()
    {
        // Clearing IsDone makes the WWW getter return null again after disposal.
        IsDone = false;
        NetClient.DisposeWWW(m_www);
        m_www = null;
        m_data = null;
        m_header = null;
    }
}
