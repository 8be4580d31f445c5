// Stand-in for UnityEngine audio (AudioSource, AudioClip, AudioListener, AudioSettings, Audio.AudioMixer): play state and time, no sound.
using System;
using System.Collections.Generic;
using UnityEngine.Audio;

namespace UnityEngine
{
    public enum AudioDataLoadState { Unloaded = 0, Loading = 1, Loaded = 2, Failed = 3 }

    public enum AudioSpeakerMode { Raw = 0, Mono = 1, Stereo = 2, Quad = 3, Surround = 4, Mode5point1 = 5, Mode7point1 = 6, Prologic = 7 }

    /// <summary>A clip's format as read from its file header (WAV or Ogg Vorbis); the samples themselves are not kept.</summary>
    public sealed class AudioClip : Object
    {
        private int _Samples;
        private int _Frequency;

        private AudioClip()
        {
        }

        internal static AudioClip FromFileBytes(string clipName, byte[] data)
        {
            var clip = new AudioClip();
            clip.name = clipName ?? "";
            AudioHeader header;
            if (AudioHeader.TryRead(data, out header))
            {
                clip._Samples = header.Samples;
                clip._Frequency = header.Frequency;
            }
            else
            {
                clip.loadState = AudioDataLoadState.Failed;
            }
            return clip;
        }

        /// <summary>
        /// The channels and stream arguments are ignored, so the clip keeps only its sample count
        /// and frequency. length is lengthSamples / frequency: 44100 samples at 22050 Hz give 2 s.
        /// Unity also keeps the channel count.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            var clip = new AudioClip();
            clip.name = name;
            clip._Samples = lengthSamples;
            clip._Frequency = frequency;
            return clip;
        }

        public float length
        {
            get { return _Frequency > 0 ? (float)_Samples / _Frequency : 0f; }
        }
        public int frequency { get { return _Frequency; } }
        public AudioDataLoadState loadState { get; private set; } = AudioDataLoadState.Loaded;
    }

    /// <summary>
    /// Playback state: Play/PlayDelayed make isPlaying true until Stop, Pause or (not looping) the clip's
    /// end; time advances with the frames (unscaled time, pitch applied) and wraps when looping; Play after
    /// Pause resumes; playOnAwake plays when the source becomes enabled in the scene, disabling stops it.
    /// Output samples are a square wave of amplitude 0.25·volume while sound is heard, zeros otherwise.
    /// </summary>
    public class AudioSource : Behaviour, MediaClock.ITicker
    {
        private enum PlayState { Stopped, Delayed, Playing, Paused }

        private AudioClip _Clip;
        private PlayState _State;
        private PlayState _PausedFrom;
        private float _Time;
        private float _Delay;
        private float _Volume = 1f;
        private long _OutputPhase;

        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        /// <summary>
        /// spatialBlend and outputAudioMixerGroup are only stored and change nothing in Tick or
        /// GetOutputData. In Unity they affect 3D attenuation and mixer routing.
        /// </summary>
        public float spatialBlend { get; set; }
        public bool ignoreListenerVolume { get; set; }
        public bool ignoreListenerPause { get; set; }
        public AudioMixerGroup outputAudioMixerGroup { get; set; }

        public AudioClip clip
        {
            get { return _Clip; }
            set
            {
                if (ReferenceEquals(_Clip, value))
                {
                    return;
                }
                _Clip = value;
                _State = PlayState.Stopped;
                _Time = 0f;
            }
        }

        public float volume
        {
            get { return _Volume; }
            set { _Volume = Mathf.Clamp01(value); }
        }

        public bool isPlaying
        {
            get { return (_State == PlayState.Playing || _State == PlayState.Delayed) && this; }
        }

        public float time
        {
            get { return _Time; }
            set
            {
                float len = _Clip != null ? _Clip.length : 0f;
                _Time = Mathf.Clamp(value, 0f, len > 0f ? len : float.MaxValue);
            }
        }

        public void Play()
        {
            Play(0UL);
        }

        /// <summary>
        /// The delay is divided by the clip's own frequency, so a 22050 Hz clip with delay 22050
        /// waits 1 s. Unity reads this delay as samples at 44100 Hz whatever the clip's rate.
        /// </summary>
        public void Play(ulong delay)
        {
            StartPlaying(_Clip != null && _Clip.frequency > 0 ? (float)delay / _Clip.frequency : 0f);
        }

        public void PlayDelayed(float delay)
        {
            StartPlaying(delay);
        }

        private void StartPlaying(float delay)
        {
            if (_Clip == null)
            {
                return;
            }
            if (_State == PlayState.Playing || _State == PlayState.Delayed)
            {
                _Time = 0f;
            }
            _Delay = Math.Max(0f, delay);
            _State = _Delay > 0f ? PlayState.Delayed : PlayState.Playing;
            MediaClock.Register(this);
        }

        public void Pause()
        {
            if (_State == PlayState.Playing || _State == PlayState.Delayed)
            {
                _PausedFrom = _State;
                _State = PlayState.Paused;
            }
        }

        public void Stop()
        {
            _State = PlayState.Stopped;
            _Time = 0f;
            _Delay = 0f;
        }

        private bool Heard
        {
            get { return !mute && _State == PlayState.Playing && !(AudioListener.pause && !ignoreListenerPause); }
        }

        /// <summary>
        /// The channel argument is ignored, and every index gets the same value. Unity returns the
        /// data of the channel asked for.
        /// </summary>
        public void GetOutputData(float[] samples, int channel)
        {
            float amplitude = Heard ? 0.25f * _Volume * (ignoreListenerVolume ? 1f : AudioListener.volume) : 0f;
            for (int i = 0; i < samples.Length; i++)
            {
                samples[i] = ((_OutputPhase + i) & 1) == 0 ? amplitude : -amplitude;
            }
        }

        // Audio runs on unscaled time, as Unity's does.
        void MediaClock.ITicker.Tick(float scaledDeltaTime)
        {
            float deltaTime = Time.unscaledDeltaTime;
            if (!enabled || !gameObject.activeInHierarchy)
            {
                if (_State != PlayState.Stopped)
                {
                    Stop();
                }
                return;
            }
            if (AudioListener.pause && !ignoreListenerPause)
            {
                return;
            }
            _OutputPhase += (long)(deltaTime * AudioSettings.outputSampleRate);
            float dt = deltaTime;
            if (_State == PlayState.Delayed)
            {
                _Delay -= dt;
                if (_Delay > 0f)
                {
                    return;
                }
                dt = -_Delay;
                _Delay = 0f;
                _State = PlayState.Playing;
            }
            if (_State != PlayState.Playing || _Clip == null)
            {
                return;
            }
            float length = _Clip.length;
            _Time += dt * pitch;
            if (_Time >= length)
            {
                if (loop && length > 0f)
                {
                    _Time %= length;
                }
                else
                {
                    _State = PlayState.Stopped;
                    _Time = 0f;
                }
            }
        }

        // playOnAwake: the source plays whenever it becomes enabled in the scene; disabling stops it.
        private void OnEnable()
        {
            if (playOnAwake && _Clip != null && !isPlaying)
            {
                Play();
            }
        }

        private void OnDisable()
        {
            Stop();
        }

        internal override void OnAfterClone()
        {
            Stop();
        }
    }

    public class AudioListener : Behaviour
    {
        private static float _Volume = 1f;

        static AudioListener()
        {
            EngineHost.OnReset += ResetAll;
        }

        public static float volume
        {
            get { return _Volume; }
            set { _Volume = Mathf.Clamp01(value); }
        }

        public static bool pause { get; set; }

        internal static void ResetAll()
        {
            _Volume = 1f;
            pause = false;
        }
    }

    public struct AudioConfiguration
    {
        public AudioSpeakerMode speakerMode;
        public int dspBufferSize;
        public int sampleRate;
        public int numRealVoices;
        public int numVirtualVoices;
    }

    public sealed class AudioSettings
    {
        private static AudioConfiguration _Config = DefaultConfig();

        static AudioSettings()
        {
            EngineHost.OnReset += ResetAll;
        }

        public delegate void AudioConfigurationChangeHandler(bool deviceWasChanged);

        public static event AudioConfigurationChangeHandler OnAudioConfigurationChanged;

        private static AudioConfiguration DefaultConfig()
        {
            return new AudioConfiguration { speakerMode = AudioSpeakerMode.Stereo, dspBufferSize = 1024, sampleRate = 44100, numRealVoices = 32, numVirtualVoices = 512 };
        }

        public static AudioConfiguration GetConfiguration()
        {
            return _Config;
        }

        /// <summary>
        /// Only stores the configuration and raises OnAudioConfigurationChanged(false). No audio
        /// device is restarted, and the result is always true.
        /// </summary>
        public static bool Reset(AudioConfiguration config)
        {
            _Config = config;
            AudioConfigurationChangeHandler handler = OnAudioConfigurationChanged;
            if (handler != null)
            {
                handler(false);
            }
            return true;
        }

        public static int outputSampleRate
        {
            get { return _Config.sampleRate > 0 ? _Config.sampleRate : 44100; }
            set { _Config.sampleRate = value; }
        }

        internal static void ResetAll()
        {
            _Config = DefaultConfig();
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
        internal AudioMixerGroup(AudioMixer mixer, string groupName, string path)
        {
            audioMixer = mixer;
            name = groupName;
            Path = path;
        }

        public AudioMixer audioMixer { get; private set; }

        internal string Path { get; private set; }
    }

    /// <summary>
    /// A mixer from a .mixer file (JSON {"groups": ["BGM","SE","Voice"]}): a "Master" group with the
    /// listed groups under it.
    /// </summary>
    public class AudioMixer : Object
    {
        private readonly List<AudioMixerGroup> _Groups = new List<AudioMixerGroup>();

        internal AudioMixer(string mixerName, IEnumerable<string> groupNames)
        {
            name = mixerName;
            var master = new AudioMixerGroup(this, "Master", "Master");
            _Groups.Add(master);
            foreach (string g in groupNames)
            {
                if (!string.IsNullOrEmpty(g) && g != "Master")
                {
                    string path = g.StartsWith("Master/", StringComparison.Ordinal) ? g : "Master/" + g;
                    _Groups.Add(new AudioMixerGroup(this, path.Substring(path.LastIndexOf('/') + 1), path));
                }
            }
        }

        internal static AudioMixer FromJson(string mixerName, string json)
        {
            var names = new List<string>();
            var root = UnityEngine.JsonText.Parse(json) as Dictionary<string, object>;
            object groups;
            if (root != null && root.TryGetValue("groups", out groups) && groups is List<object>)
            {
                foreach (object g in (List<object>)groups)
                {
                    names.Add(Convert.ToString(g, System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            return new AudioMixer(mixerName, names);
        }

        /// <summary>Groups whose name or path matches subPath (case-insensitive): exact names first, then paths containing it.</summary>
        public AudioMixerGroup[] FindMatchingGroups(string subPath)
        {
            if (string.IsNullOrEmpty(subPath))
            {
                return _Groups.ToArray();
            }
            var result = new List<AudioMixerGroup>();
            foreach (AudioMixerGroup g in _Groups)
            {
                if (string.Equals(g.name, subPath, StringComparison.OrdinalIgnoreCase) || string.Equals(g.Path, subPath, StringComparison.OrdinalIgnoreCase))
                {
                    result.Add(g);
                }
            }
            foreach (AudioMixerGroup g in _Groups)
            {
                if (!result.Contains(g) && g.Path.IndexOf(subPath, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    result.Add(g);
                }
            }
            return result.ToArray();
        }
    }
}
