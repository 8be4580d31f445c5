// Stand-in for UnityEngine's immediate-mode GUI, Network and Scene: no screen, plain state.
using System;
using System.Net;
using System.Net.Sockets;

namespace UnityEngine
{
    /// <summary>Nothing is shown and nothing can be pressed: Button answers false.</summary>
    public class GUI
    {
        public static bool Button(Rect position, string text) { return false; }
    }

    public struct NetworkPlayer
    {
        /// <summary>This machine's first non-loopback IPv4 address (read from the host's own interfaces), else 127.0.0.1.</summary>
        public string ipAddress
        {
            get
            {
                try
                {
                    foreach (IPAddress a in Dns.GetHostAddresses(Dns.GetHostName()))
                    {
                        if (a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))
                        {
                            return a.ToString();
                        }
                    }
                }
                catch (SocketException)
                {
                }
                return "127.0.0.1";
            }
        }

        public int port { get { return 0; } }
    }

    public class Network
    {
        public static NetworkPlayer player { get { return new NetworkPlayer(); } }
    }
}

namespace UnityEngine.Rendering
{
    public enum ReflectionProbeUsage { Off = 0, BlendProbes = 1, BlendProbesAndSkybox = 2, Simple = 3 }

    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get { return "Main"; } }
        public string path { get { return "Assets/Main.unity"; } }
    }
}
