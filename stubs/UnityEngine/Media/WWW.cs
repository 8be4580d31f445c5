// Stand-in for UnityEngine.WWW: real HTTP on a worker thread (HttpWebRequest) and file:// reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Starts at construction; the frame loop (and the game) poll <see cref="isDone"/>. POST when data is
    /// given, GET otherwise; headers are sent as given and bodies come back as received (no decompression).
    /// error: null on 2xx; "404: Not Found" style (status code, colon, reason) on an HTTP failure; a text
    /// naming the transport error (errno name such as ECONNREFUSED, or "Couldn't open file ...") otherwise.
    /// </summary>
    public class WWW : IDisposable
    {
        private readonly string _Url;
        private readonly byte[] _PostData;
        private readonly Dictionary<string, string> _RequestHeaders;
        private volatile bool _IsDone;
        private volatile bool _Disposed;
        private long _BytesDownloaded;
        private long _ContentLength = -1;
        private byte[] _Bytes;
        private string _Error;
        private Dictionary<string, string> _ResponseHeaders = new Dictionary<string, string>();
        private HttpWebRequest _Request;
        private AssetBundle _AssetBundle;
        private bool _AssetBundleRead;

        public WWW(string url) : this(url, null, null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            _Url = url;
            _PostData = postData;
            _RequestHeaders = headers != null ? new Dictionary<string, string>(headers) : new Dictionary<string, string>();
            var thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Name = "WWW";
            thread.Start();
        }

        public string url
        {
            get { return _Url; }
        }

        public bool isDone
        {
            get { return _IsDone; }
        }

        public float progress
        {
            get
            {
                if (_IsDone)
                {
                    return 1f;
                }
                long total = Interlocked.Read(ref _ContentLength);
                return total > 0 ? Mathf.Clamp01((float)Interlocked.Read(ref _BytesDownloaded) / total) : 0f;
            }
        }

        public int bytesDownloaded
        {
            get { return (int)Interlocked.Read(ref _BytesDownloaded); }
        }

        public string error
        {
            get { return _IsDone ? _Error : null; }
        }

        public byte[] bytes
        {
            get { return _IsDone && _Bytes != null ? _Bytes : new byte[0]; }
        }

        public int size
        {
            get { return bytes.Length; }
        }

        public string text
        {
            get { return AssetFiles.Utf8(bytes); }
        }

        public Dictionary<string, string> responseHeaders
        {
            get { return _IsDone ? _ResponseHeaders : new Dictionary<string, string>(); }
        }

        /// <summary>The bundle in the downloaded bytes, or null when they are not a bundle.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (!_IsDone)
                {
                    return null;
                }
                if (!_AssetBundleRead)
                {
                    _AssetBundleRead = true;
                    _AssetBundle = AssetBundle.LoadFromMemory(_Bytes);
                }
                return _AssetBundle;
            }
        }

        /// <summary>A new texture holding the downloaded image (each call makes a new one).</summary>
        public Texture2D texture
        {
            get
            {
                var tex = new Texture2D(2, 2);
                tex.LoadImage(bytes);
                return tex;
            }
        }

        public AudioClip GetAudioClip(bool threeD, bool stream)
        {
            return GetAudioClip(threeD, stream, AudioType.UNKNOWN);
        }

        /// <summary>
        /// In this stub the threeD, stream and audioType arguments are ignored, and the clip is
        /// built by AudioClip.FromFileBytes from the bytes alone; Unity's WWW uses them to choose
        /// how the clip is decoded and whether it streams.
        /// </summary>
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
        {
            if (!_IsDone)
            {
                return null;
            }
            string path = _Url;
            int q = path.IndexOfAny(new[] { '?', '#' });
            if (q >= 0)
            {
                path = path.Substring(0, q);
            }
            string name = Path.GetFileNameWithoutExtension(path.Replace('\\', '/').Substring(path.LastIndexOf('/') + 1));
            return AudioClip.FromFileBytes(name, bytes);
        }

        public void Dispose()
        {
            _Disposed = true;
            HttpWebRequest request = _Request;
            if (request != null && !_IsDone)
            {
                try
                {
                    request.Abort();
                }
                catch (Exception)
                {
                }
            }
        }

        public static string EscapeURL(string s)
        {
            return EscapeURL(s, Encoding.UTF8);
        }

        public static string EscapeURL(string s, Encoding e)
        {
            if (s == null)
            {
                return null;
            }
            var sb = new StringBuilder();
            foreach (byte b in e.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.')
                {
                    sb.Append(c);
                }
                else if (c == ' ')
                {
                    sb.Append('+');
                }
                else
                {
                    sb.Append('%').Append(((int)b).ToString("X2"));
                }
            }
            return sb.ToString();
        }

        // ---------------------------------------------------------------- worker

        private void Run()
        {
            try
            {
                if (_Url != null && _Url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                {
                    RunFile();
                }
                else
                {
                    RunHttp();
                }
            }
            catch (Exception ex)
            {
                _Error = ex.Message;
            }
            finally
            {
                _IsDone = true;
            }
        }

        /// <summary>Path of a file URL: file://, file:///abs and file:////abs all name /abs.</summary>
        internal static string FilePathOf(string fileUrl)
        {
            string path = fileUrl.Substring(5);
            if (path.StartsWith("//", StringComparison.Ordinal))
            {
                path = path.Substring(2);
            }
            if (Path.DirectorySeparatorChar == '/')
            {
                while (path.StartsWith("//", StringComparison.Ordinal))
                {
                    path = path.Substring(1);
                }
            }
            else if (path.Length > 2 && path[0] == '/' && path[2] == ':')
            {
                path = path.Substring(1);
            }
            return path;
        }

        private void RunFile()
        {
            string path = FilePathOf(_Url);
            if (!File.Exists(path))
            {
                string unescaped = Uri.UnescapeDataString(path);
                if (File.Exists(unescaped))
                {
                    path = unescaped;
                }
            }
            try
            {
                byte[] data = File.ReadAllBytes(path);
                Interlocked.Exchange(ref _ContentLength, data.Length);
                Interlocked.Exchange(ref _BytesDownloaded, data.Length);
                _Bytes = data;
            }
            catch (Exception)
            {
                _Error = "Couldn't open file " + path;
                _Bytes = new byte[0];
            }
        }

        private void RunHttp()
        {
            HttpWebRequest request;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(_Url);
            }
            catch (Exception ex)
            {
                _Error = "Couldn't resolve URL " + _Url + ": " + ex.Message;
                return;
            }
            _Request = request;
            request.Method = _PostData != null ? "POST" : "GET";
            request.AutomaticDecompression = DecompressionMethods.None;
            request.AllowAutoRedirect = true;
            request.Proxy = null;
            request.KeepAlive = true;
            request.ServicePoint.Expect100Continue = false;
            foreach (KeyValuePair<string, string> header in _RequestHeaders)
            {
                SetHeader(request, header.Key, header.Value);
            }
            if (_Disposed)
            {
                _Error = "Aborted";
                return;
            }

            HttpWebResponse response = null;
            try
            {
                if (_PostData != null)
                {
                    if (string.IsNullOrEmpty(request.ContentType))
                    {
                        request.ContentType = "application/x-www-form-urlencoded";
                    }
                    request.ContentLength = _PostData.Length;
                    using (Stream body = request.GetRequestStream())
                    {
                        body.Write(_PostData, 0, _PostData.Length);
                    }
                }
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    _Error = DescribeTransportError(ex);
                    _Bytes = new byte[0];
                    return;
                }
            }
            catch (Exception ex)
            {
                _Error = DescribeTransportError(ex);
                _Bytes = new byte[0];
                return;
            }

            using (response)
            {
                var headers = new Dictionary<string, string>();
                headers["STATUS"] = "HTTP/" + response.ProtocolVersion.ToString(2) + " " + (int)response.StatusCode + " " + response.StatusDescription;
                foreach (string name in response.Headers.AllKeys)
                {
                    headers[name.ToUpperInvariant()] = response.Headers[name];
                }
                _ResponseHeaders = headers;
                Interlocked.Exchange(ref _ContentLength, response.ContentLength);
                var buffer = new MemoryStream();
                try
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        var chunk = new byte[16384];
                        int n;
                        while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                        {
                            buffer.Write(chunk, 0, n);
                            Interlocked.Add(ref _BytesDownloaded, n);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Error = DescribeTransportError(ex);
                }
                _Bytes = buffer.ToArray();
                int code = (int)response.StatusCode;
                if (_Error == null && (code < 200 || code > 299))
                {
                    _Error = code + ": " + response.StatusDescription;
                }
            }
        }

        private static void SetHeader(HttpWebRequest request, string name, string value)
        {
            switch (name.ToLowerInvariant())
            {
                case "content-type": request.ContentType = value; return;
                case "user-agent": request.UserAgent = value; return;
                case "accept": request.Accept = value; return;
                case "referer": request.Referer = value; return;
                case "host": request.Host = value; return;
                case "content-length": return;
                case "connection":
                    if (string.Equals(value, "close", StringComparison.OrdinalIgnoreCase))
                    {
                        request.KeepAlive = false;
                    }
                    return;
                case "expect": return;
            }
            try
            {
                request.Headers[name] = value;
            }
            catch (ArgumentException ex)
            {
                Debug.LogWarning("WWW: header " + name + " not sent: " + ex.Message);
            }
        }

        private static string DescribeTransportError(Exception ex)
        {
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                var socket = e as SocketException;
                if (socket != null)
                {
                    return "Failed to connect: " + ErrnoName(socket.SocketErrorCode) + " (" + socket.Message + ")";
                }
            }
            var web = ex as WebException;
            if (web != null)
            {
                switch (web.Status)
                {
                    case WebExceptionStatus.NameResolutionFailure:
                        return "Could not resolve host: " + web.Message;
                    case WebExceptionStatus.Timeout:
                        return "ETIMEDOUT (" + web.Message + ")";
                    case WebExceptionStatus.ConnectFailure:
                        return "Couldn't connect to host: ECONNREFUSED (" + web.Message + ")";
                    case WebExceptionStatus.ConnectionClosed:
                    case WebExceptionStatus.ReceiveFailure:
                    case WebExceptionStatus.SendFailure:
                        return "ECONNRESET (" + web.Message + ")";
                    case WebExceptionStatus.RequestCanceled:
                        return "Aborted";
                }
            }
            return ex.Message;
        }

        private static string ErrnoName(SocketError code)
        {
            switch (code)
            {
                case SocketError.ConnectionRefused: return "ECONNREFUSED";
                case SocketError.NetworkUnreachable: return "ENETUNREACH";
                case SocketError.NetworkDown: return "ENETDOWN";
                case SocketError.NetworkReset: return "ENETRESET";
                case SocketError.HostDown: return "EHOSTDOWN";
                case SocketError.HostUnreachable: return "EHOSTUNREACH";
                case SocketError.ConnectionAborted: return "ECONNABORTED";
                case SocketError.ConnectionReset: return "ECONNRESET";
                case SocketError.TimedOut: return "ETIMEDOUT";
                case SocketError.HostNotFound: return "could not resolve host";
                default: return code.ToString();
            }
        }
    }

    public enum AudioType
    {
        UNKNOWN = 0,
        ACC = 1,
        AIFF = 2,
        IT = 10,
        MOD = 12,
        MPEG = 13,
        OGGVORBIS = 14,
        S3M = 17,
        WAV = 20,
        XM = 21,
        XMA = 22,
        VAG = 23,
        AUDIOQUEUE = 24,
    }
}
