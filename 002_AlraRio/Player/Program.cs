// The start: runs the game as the Unity player would (boot scene, frames), with input lines from standard input.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

namespace AlraRio.Player
{
    /// <summary>
    /// Player.exe [--port P] [--run DIR] [--frames N] [--seconds S]
    ///   --port     the server stand-in's port (portal_url http://127.0.0.1:P/), default 8011
    ///   --run      the run folder (persistent data, PlayerPrefs, StreamingAssets copy in AssetBundle/Android), default 002_AlraRio/Player/run
    ///   --frames, --seconds   stop (Application.Quit) after that many frames or wall-clock seconds
    /// Input lines, applied between frames:
    ///   tap &lt;path&gt;    the mouse down and up on the active object at that path ("UI Root/..."), through NGUI
    ///   drag &lt;path&gt; &lt;dx&gt; &lt;dy&gt;   down on it, moved by (dx, dy) screen pixels over several frames, then up
    ///   pause on|off  OnApplicationPause(true / false): the app goes to the background and comes back
    ///   key &lt;KeyCode&gt; the key down for one frame (e.g. key Escape)
    ///   quit          Application.Quit (OnApplicationQuit), then exit
    /// </summary>
    public static class Program
    {
        private static readonly ConcurrentQueue<string> _Lines = new ConcurrentQueue<string>();

        public static int Main(string[] args)
        {
            int port = 8011;
            int frames = -1;
            double seconds = -1;
            string run = null;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                bool ok = value != null;
                switch (args[i])
                {
                    case "--port": ok = ok && int.TryParse(value, out port); break;
                    case "--run": run = value; break;
                    case "--frames": ok = ok && int.TryParse(value, out frames); break;
                    case "--seconds": ok = ok && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds); break;
                    default: ok = false; break;
                }
                if (!ok)
                {
                    Console.Error.WriteLine("usage: Player.exe [--port P] [--run DIR] [--frames N] [--seconds S]");
                    return 2;
                }
                i++;
            }

            string gameRoot = BootScene.FindGameRoot(AppDomain.CurrentDomain.BaseDirectory);
            BootScene.Configure(gameRoot, run ?? Path.Combine(gameRoot, "Player", "run"), port);
            EngineHost.UseRealTime = true;
            Application.targetFrameRate = 60;
            BootScene.Build();
            new Thread(ReadInput) { IsBackground = true }.Start();

            Stopwatch clock = Stopwatch.StartNew();
            for (int n = 0; !EngineHost.QuitRequested; n++)
            {
                if ((frames >= 0 && n >= frames) || (seconds >= 0 && clock.Elapsed.TotalSeconds >= seconds))
                {
                    Application.Quit();
                    break;
                }
                string line;
                while (!EngineHost.QuitRequested && _Lines.TryDequeue(out line))
                {
                    Apply(line.Trim());
                }
                if (!EngineHost.QuitRequested)
                {
                    EngineHost.RunFrame();
                }
            }
            Console.Out.Flush();
            // Finalizers run at exit must not write to the closing console. (Environment.Exit was
            // seen to hang in Mono's shutdown with worker threads waiting on a monitor.)
            EngineHost.LogToConsole = false;
            return 0;
        }

        private static void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                _Lines.Enqueue(line);
            }
        }

        private static void Apply(string line)
        {
            string[] parts = line.Split(new[] { ' ' }, 2);
            string arg = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            switch (parts[0])
            {
                case "":
                    break;
                case "tap":
                    if (!BootScene.Tap(GameObject.Find(arg)))
                    {
                        Console.Error.WriteLine("tap: no active object " + arg + ", or touches blocked");
                    }
                    break;
                case "drag":
                    // The path may hold spaces ("UI Root/..."): the two numbers are the last words.
                    string[] words = arg.Split(' ');
                    float dx, dy;
                    if (words.Length < 3 || !float.TryParse(words[words.Length - 2], NumberStyles.Float, CultureInfo.InvariantCulture, out dx)
                        || !float.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out dy))
                    {
                        Console.Error.WriteLine("drag: <path> <dx> <dy>");
                    }
                    else if (!BootScene.Drag(GameObject.Find(string.Join(" ", words, 0, words.Length - 2)), dx, dy))
                    {
                        Console.Error.WriteLine("drag: no active object " + arg + ", or touches blocked");
                    }
                    break;
                case "pause":
                    if (arg == "on" || arg == "off")
                    {
                        EngineHost.SendApplicationPause(arg == "on");
                    }
                    else
                    {
                        Console.Error.WriteLine("pause: on or off");
                    }
                    break;
                case "key":
                    KeyCode key;
                    if (Enum.TryParse(arg, true, out key))
                    {
                        Input.PressKey(key);
                    }
                    else
                    {
                        Console.Error.WriteLine("key: no KeyCode " + arg);
                    }
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    Console.Error.WriteLine("unknown input: " + line + " (tap <path>, drag <path> <dx> <dy>, pause on|off, key <KeyCode>, quit)");
                    break;
            }
        }
    }
}
