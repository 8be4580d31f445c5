/*
 * Plays pooled Unity audio in separate layers such as BGM, SE and Voice, and passes stop, pause
 * and resume calls on to a Superpowered back end. Initialize must run first, because the static
 * API uses the singleton without a null check. Init builds a root object with an AudioListener and
 * ten AudioSources per layer, each routed to a mixer group named after its layer. Static Play
 * methods either hand off to a reference's AudioArchive, or load a clip, take a free pooled source
 * and grab the asset reference. That reference stays loaded until StopAndUnGrabAudioAsset releases
 * it. A source plays at its layer volume times its own multiplier, and fades run on a
 * CallBackPerInterval component whose key marks the source as fading out, so IsPlaying ignores it.
 */
using System;
using System.Collections.Generic;
using GameKit;

using UnityEngine;
using UnityEngine.Audio;
using Object = UnityEngine.Object;

[CustomLuaClass]

public class AudioManager
{
    //最大同时播放的同一种类型声音
    private const int MaxNumAudiosPlayingSameTimePerLayer = 10;

    /// <summary>
    /// Bundle that PlaySE and PlayVoice load clips from. SetUIAssetBundle keeps one manual grab on
    /// it while it is set, and those methods do nothing while it is null.
    /// </summary>
    private static AssetReference _UIAudioBundle;
    /// <summary>
    /// Parent of every pooled source; once it is non-null, Init returns early, so the pool is built
    /// only once.
    /// </summary>
    private static GameObject _AudioRoot;
    /// <summary>
    /// Singleton created by Initialize; it is null until then, so every static method that goes
    /// through Instance needs Initialize to have run.
    /// </summary>
    private static AudioManager _Instance;

    /// <summary>
    /// 播放了资源（音频）的AudioSource，保存引用防止资源卸载
    /// </summary>
    private static Dictionary<AudioSource, AssetReference> _ReferencedAudioAssetMap = new Dictionary<AudioSource, AssetReference>();

    /// <summary>
    /// 管理不同类型声音的AudioSource
    /// </summary>
    private Dictionary<AudioLayerType, List<AudioSource>> audioSourcesMap;

    /// <summary>
    /// 不同类型声音的大小
    /// </summary>
    public static Dictionary<AudioLayerType, float> volumeMap = new Dictionary<AudioLayerType, float>()
    {
        {AudioLayerType.BGM, DefaultBgmVolume},
        {AudioLayerType.SE, DefaultSEVolume},
        {AudioLayerType.Voice, DefaultVoiceVolume},
    };

    /// <summary>
    /// Start value of the BGM entry in volumeMap; ChangeVolume later clamps replacement values into
    /// 0..1.
    /// </summary>
    public const float DefaultBgmVolume = 0.6f;
    public const float DefaultSEVolume = 1f;
    public const float DefaultVoiceVolume = 0.9f;

    /// <summary>
    /// 是否需要淡出
    /// </summary>
    private Dictionary<AudioLayerType, bool> fadeOutMap = new Dictionary<AudioLayerType, bool>()
    {
        {AudioLayerType.BGM, true},
        {AudioLayerType.SE, false},
        {AudioLayerType.Voice, false},
    };

    /// <summary>
    /// 每个音频的音量大小
    /// </summary>
    private Dictionary<AudioSource, float> audioSourcesVolume = new Dictionary<AudioSource, float>();

    /// <summary>
    /// FadeOutAndStop lowers the volume by 1.2 times fadeIntervalVolume (0.06) each 0.03 s tick,
    /// which is 2 volume units per second; ChangeBGMVolume steps by 0.05 per tick.
    /// </summary>
    private readonly float fadeIntervalTime = 0.03f;        //更改音量的间隔时间
    private readonly float fadeIntervalVolume = 0.05f;        //音量改变改变的间隔值

    /// <summary>
    /// Target of a fade-out; reaching it within volumeDifferenceThreshold stops the source and
    /// releases its asset.
    /// </summary>
    private readonly float fadeOutStopVolume = 0f;            //淡出时音量小于这个值就停止。
    private readonly float volumeDifferenceThreshold = 0.0001f;    //变化多少判断为完成了
    /// <summary>
    /// Stored as the Key of a fading source's CallBackPerInterval; the IsPlaying overloads compare
    /// against it to treat that source as already stopped.
    /// </summary>
    private readonly string fadeOutCallbackKey = "fadeOut";

    /// <summary>
    /// Loaded from Resources in Init. It must have a group named like each AudioLayerType value,
    /// because Init and Play both take element [0] of the match without a check.
    /// </summary>
    private AudioMixer audioMixer;

    /// <summary>
    /// Built lazily by GetPauseAudioList, with one list per layer at index 0 BGM, 1 SE and 2 Voice;
    /// null means no layer has ever been paused.
    /// </summary>
    private List<List<AudioSource>> _PausedAudioList;

    /// <summary>
    /// 得到一种类型的音量
    /// </summary>
    /// <param name="layerType"></param>
    /// <returns></returns>
    public static float GetVolume(AudioLayerType layerType)
    {
        // Returns the stored layer volume, not any temporary value applied through SetTempVolume.
        return Instance.GetCurrentVolume(layerType);
    }

    /// <summary>
    /// 设置一种类型的音量
    /// </summary>
    /// <param name="layerType">Layer type.</param>
    /// <param name="volume"></param>
    public static void SetVolume(AudioLayerType layerType, float volume)
    {
        //总体音量设定
        Instance.ChangeVolume(layerType, volume);
    }

    /// <summary>
    /// Sets the layer's sources without storing the value, so the next SetVolume, or a new Play on
    /// one of its sources, goes back to the stored layer volume.
    /// </summary>
    public static void SetTempVolume(AudioLayerType layerType, float volume)
    {
        Instance.ChangeTempVolume(layerType, volume);
    }

    /// <summary>
    /// Only SE and Voice are handled; any other layer, BGM included, plays nothing. Both branches
    /// use the UI bundle.
    /// </summary>
    public static void Play(AudioLayerType type, string name)
    {
        if (type == AudioLayerType.SE)
        {
            PlaySE(name);
        }
        else if (type == AudioLayerType.Voice)
        {
            PlayVoice(name);
        }
    }

    public static void PlaySE(string name)
    {
        PlaySE(name, false);
    }

    /// <summary>
    /// A looping SE passes stopPreviousAudio true, so it clears the SE layer first, while a
    /// one-shot leaves other sounds playing; both use key "ui", volume 1 and no delay.
    /// </summary>
    public static void PlaySE(string name, bool isLoop)
    {
        if (_UIAudioBundle != null)
        {
            if (isLoop)
            {
                PlayLoop("ui", _UIAudioBundle, name, AudioLayerType.SE, true, 1, 0);
            }
            else
            {
                PlayOnce("ui", _UIAudioBundle, name, AudioLayerType.SE, false, 1, 0);
            }
        }
    }

    /// <summary>
    /// 播放语音
    /// </summary>
    public static void PlayVoice(string name)
    {
        // Voice passes stopPreviousAudio true, and Voice does not fade by default, so a new line
        // cuts off any voice that is playing.
        if (_UIAudioBundle != null)
        {
            PlayOnce("ui", _UIAudioBundle, name, AudioLayerType.Voice, true, 1, 0);
        }
    }

    /// <summary>
    /// Grabs the new bundle before releasing the old one, so passing the same bundle again never
    /// drops its count to zero in between; passing null only releases the current bundle.
    /// </summary>
    public static void SetUIAssetBundle(AssetReference bundle)
    {
        if (bundle != null)
        {
            bundle.ManualGrab();
        }

        if (_UIAudioBundle != null)
        {
            _UIAudioBundle.UnGrab();
        }

        _UIAudioBundle = bundle;
    }

    public static void PlayOnceN(string key, string resName, string audioName, AudioLayerType audioLayer, bool stopPreviousAudio, float volume, float delay)
    {
        // Loads the bundle named resName asynchronously and plays once it arrives. The id from
        // PlayOnce is discarded, so this sound can be targeted only by key.
        AssetManager.AsyncLoadAssetBundle(resName, delegate (AssetReference resRef)
        {
            PlayOnce(key, resRef, audioName, audioLayer, stopPreviousAudio, volume, delay);
        });
    }

    /// <summary>
    /// Returns the AudioArchive's result when the reference has one. Otherwise it returns the
    /// playing AudioSource's instance id, which GetAudioVolume, GetAudioTime and GetAudioLength
    /// accept, or -1 when the reference or the clip is missing or no pooled source is free.
    /// </summary>
    public static int PlayOnce(string key, AssetReference resRef, string resName, AudioLayerType audioLayer, bool stopPreviousAudio, float volume, float delay)
    {
        if (resRef == null)
        {
            return -1;
        }
        if (resRef.AudioArchive != null)
        {
            return resRef.AudioArchive.PlayOnce(key, resName, audioLayer, stopPreviousAudio, volume, delay);
        }

        var audioClip = resRef.LoadFromAssetBundle(resName, AssetResourceType.Audio) as AudioClip;
        if (audioClip != null)
        {
            var audioSource = Instance.PlayOnce(key, audioClip, audioLayer, stopPreviousAudio, volume, delay);
            if (audioSource != null)
            {
                // Keeps the bundle loaded while the source uses its clip; StopAndUnGrabAudioAsset
                // releases it when the source is stopped or reused.
                GrabAudioAsset(audioSource, resRef);
                return audioSource.GetInstanceID();
            }
        }
        else
        {
            Debug.LogWarning("audio resource lost! " + resRef.assetPath + "/" + resName);
        }
        return -1;
    }

    public static void PlayLoopN(string key, string resName, string audioName, AudioLayerType audioLayer, bool stopPreviousAudio, float volume, float delay)
    {
        // Same as PlayOnceN but loops; the returned id is discarded here too.
        AssetManager.AsyncLoadAssetBundle(resName, delegate (AssetReference resRef)
        {
            PlayLoop(key, resRef, audioName, audioLayer, stopPreviousAudio, volume, delay);
        });
    }

    /// <summary>
    /// 播放循环背景音乐  (此方法只是用来播放背景音乐的,其他音效不推荐用此方法播放)
    /// 需要暂停播放，可调用PausLayer(AudioLayerType.BGM)
    /// </summary>
    /// <param name="key">资源索引的值</param>
    /// <param name="audioClip"></param>
    /// <param name="audioLayer"></param>
    /// <param name="volume"></param>
    public static int PlayLoop(string key, AssetReference resRef, string resName, AudioLayerType audioLayer, bool stopPreviousAudio, float volume, float delay)
    {
        // Also returns -1 when the instance PlayLoop skips, because a clip with the same name is
        // already playing on that layer.
        if (resRef == null)
        {
            return -1;
        }
        if (resRef.AudioArchive != null)
        {
            return resRef.AudioArchive.PlayLoop(key, resName, audioLayer, stopPreviousAudio, volume, delay);
        }

        var audioClip = resRef.LoadFromAssetBundle(resName, AssetResourceType.Audio) as AudioClip;
        if (audioClip != null)
        {
            var audioSource = Instance.PlayLoop(key, audioClip, audioLayer, stopPreviousAudio, volume, delay);
            if (audioSource != null)
            {
                GrabAudioAsset(audioSource, resRef);
                return audioSource.GetInstanceID();
            }
        }
        else
        {
            Debug.LogWarning("audio resource lost! " + resRef.assetPath + "/" + resName);
        }
        return -1;
    }

    /// <summary>
    /// 停止播放某类型的声音
    /// </summary>
    /// <param name="audioLayer"></param>
    public static void StopByLayer(AudioLayerType audioLayer)
    {
        Instance.Stop(audioLayer);
    }

    public static void StopByLayerFadeOut(AudioLayerType audioLayer)
    {
        // Forces a fade even on layers whose fadeOutMap entry is false.
        Instance.Stop(audioLayer, true);
    }

    public static void StopByKey(string key)
    {
        Instance.Stop(key);
    }

    public static void StopByKeyFadeOut(string key)
    {
        // Forces a fade even on layers whose fadeOutMap entry is false.
        Instance.Stop(key, true);
    }

    public static void StopAll()
    {
        Instance._StopAll();
    }

    /// <summary>
    /// 检查该类型的声音是否正在播放
    /// </summary>
    /// <param name="layerType"></param>
    /// <returns></returns>
    public static bool IsPlayingLayer(AudioLayerType layerType)
    {
        return Instance.IsPlaying(layerType);
    }

    public static void PausLayer(AudioLayerType layerType)
    {
        Instance._PausLayer(layerType);
    }

    public static void ResumeLayer(AudioLayerType layerType)
    {
        Instance._ResumeLayer(layerType);
    }

    /// <summary>
    /// Ids of sources that still hold an asset grab are found in _ReferencedAudioAssetMap; any
    /// other id goes to Superpowered. The Unity branch returns a loudness estimate from
    /// GetCurrentAudioVolume, not the volume setting.
    /// </summary>
    public static float GetAudioVolume(int audioSourceId)
    {
        foreach (var pair in _ReferencedAudioAssetMap)
        {
            if (pair.Key.GetInstanceID() == audioSourceId)
            {
                return AudioManager.GetCurrentAudioVolume(pair.Key);
            }
        }

        return Superpowered.GetAudioVolume(audioSourceId);
    }

    public static float GetAudioTime(int audioSourceId)
    {
        foreach (var pair in _ReferencedAudioAssetMap)
        {
            if (pair.Key.GetInstanceID() == audioSourceId)
            {
                return pair.Key.time;
            }
        }

        return Superpowered.GetAudioTime(audioSourceId);
    }

    /// <summary>
    /// A matching source whose clip has been cleared falls through to Superpowered.
    /// </summary>
    public static float GetAudioLength(int audioSourceId)
    {
        foreach (var pair in _ReferencedAudioAssetMap)
        {
            if (pair.Key.GetInstanceID() == audioSourceId && pair.Key.clip != null)
            {
                return pair.Key.clip.length;
            }
        }

        return Superpowered.GetAudioLength(audioSourceId);
    }

    /// <summary>
    /// Returns 0 for a null reference or for a clip that cannot be loaded.
    /// </summary>
    public static float GetAudioClipLength(AssetReference assetRef, string assetName)
    {
        if (assetRef == null)
        {
            return 0;
        }
        if (assetRef.AudioArchive != null)
        {
            return assetRef.AudioArchive.GetAudioClipLength(assetName);
        }
        else
        {
            AudioClip clip = assetRef.LoadFromAssetBundle(assetName, AssetResourceType.Audio) as AudioClip;
            if (clip != null)
            {
                return clip.length;
            }

            return 0;
        }
    }

    public static void SetAudioBuffer(int size)
    {
        AudioConfiguration config = AudioSettings.GetConfiguration();
        config.dspBufferSize = size;
        // AudioSettings.Reset reinitializes the audio output with the new DSP buffer size; the log
        // shows the requested size.
        AudioSettings.Reset(config);
        Debug.Log("AudioConfiguration:" + config.dspBufferSize);
    }


    [DoNotToLua]
    public static AudioManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    [DoNotToLua]
    public static void Initialize()
    {
        // Repeat calls are ignored, so the pool is never rebuilt.
        if (_Instance == null)
        {
            _Instance = new AudioManager();
            _Instance.Init();
        }
    }

    [DoNotToLua]
    public static void Shutdown()
    {

    }

    [DoNotToLua]
    public static void GrabAudioAsset(AudioSource audioSource, AssetReference assetRef)
    {
        if (audioSource != null)
        {
            // Dictionary.Add throws if the source still has an entry. The source must therefore
            // have passed through StopAndUnGrabAudioAsset first, as Play does before it assigns a
            // clip.
            assetRef.ManualGrab();
            _ReferencedAudioAssetMap.Add(audioSource, assetRef);
        }
    }

    [DoNotToLua]
    public static void StopAndUnGrabAudioAsset(AudioSource audioSource)
    {
        // The clip is cleared before the reference is released, so the source no longer points at
        // an asset that UnGrab may unload. A source with no entry is just stopped and cleared.
        audioSource.Stop();
        audioSource.clip = null;

        AssetReference assetRef = null;
        if (_ReferencedAudioAssetMap.TryGetValue(audioSource, out assetRef))
        {
            _ReferencedAudioAssetMap.Remove(audioSource);
            assetRef.UnGrab();
        }
    }

    private void Init()
    {
        if (_AudioRoot != null)
        {
            return;
        }

        if (audioMixer == null)
        {
            audioMixer = Resources.Load("KiraraAudioMixer") as AudioMixer;
        }

        _AudioRoot = new GameObject("__MusicRoot_");
        _AudioRoot.AddComponent<AudioListener>();

        audioSourcesMap = new Dictionary<AudioLayerType, List<AudioSource>>();
        var values = Enum.GetValues(typeof(AudioLayerType));
        foreach (AudioLayerType layerType in values)
        {
            // FindMatchingGroups returns an array, so a layer without a matching group throws
            // here.
            AudioMixerGroup ag = audioMixer.FindMatchingGroups(layerType.ToString())[0];
            List<AudioSource> audioSourceList = new List<AudioSource>();
            for (int i = 0; i < MaxNumAudiosPlayingSameTimePerLayer; i++)
            {
                var audio = GameObjectUtil.CreateGameObject<AudioSource>(_AudioRoot, layerType.ToString());
                audio.gameObject.SetIndex(string.Empty);
                // The multiplier starts at 1, so ApplyVolume below sets each source to the plain
                // layer volume, for example 0.6 for BGM.
                audioSourcesVolume.Add(audio, 1.0f);
                audioSourceList.Add(audio);
                audio.outputAudioMixerGroup = ag;
                audio.playOnAwake = false;
            }
            audioSourcesMap.Add(layerType, audioSourceList);
            ApplyVolume(layerType);
        }
    }

    [DoNotToLua]
    public float GetCurrentVolume(AudioLayerType layerType)
    {
        return volumeMap[layerType];
    }

    [DoNotToLua]
    public void ChangeVolume(AudioLayerType layerType, float volume)
    {
        // Clamps into 0..1, so 1.3 is stored as 1 and -0.2 as 0.
        if (volume < 0)
        {
            volume = 0;
        }
        else if (volume > 1)
        {
            volume = 1;
        }

        volumeMap[layerType] = volume;
        // Rewrites every pooled source, idle ones included, as layer volume times the multiplier
        // Play stored, for example 0.6 × 0.5 = 0.3.
        ApplyVolume(layerType);
    }

    [DoNotToLua]
    private void ApplyVolume(AudioLayerType audioLayerType)
    {
        var list = audioSourcesMap[audioLayerType];
        float volume = volumeMap[audioLayerType];
        foreach (AudioSource source in list)
        {
            source.volume = volume * audioSourcesVolume[source];
        }
    }

    [DoNotToLua]
    public void ChangeTempVolume(AudioLayerType layerType, float volume)
    {
        if (volume < 0)
        {
            volume = 0;
        }
        else if (volume > 1)
        {
            volume = 1;
        }
        // Same formula as ApplyVolume, but volumeMap is left unchanged.
        var list = audioSourcesMap[layerType];
        foreach (AudioSource source in list)
        {
            source.volume = volume * audioSourcesVolume[source];
        }
    }

    #region Play

    [DoNotToLua]
    public bool IsPlaying(AudioLayerType layerType)
    {
        // Paused sources report isPlaying false, so a layer whose sources are all paused counts as
        // not playing.
        List<AudioSource> list = audioSourcesMap[layerType];
        foreach (AudioSource source in list)
        {
            if (source.isPlaying)
            {
                var callback = source.gameObject.GetComponent<CallBackPerInterval>();
                // A source that is fading out counts as stopped; the other sources are still checked.
                if (callback != null && callback.Key == fadeOutCallbackKey)
                {
                    continue;
                }
                return true;
            }
        }
        return false;
    }

    [DoNotToLua]
    public bool IsPlaying(AudioLayerType layerType, AudioClip audioClip)
    {
        List<AudioSource> list = audioSourcesMap[layerType];
        foreach (AudioSource source in list)
        {
            // Compares clip names, so a different clip object with the same name counts as
            // playing.
            if (source.isPlaying && source.clip.name.Equals(audioClip.name))
            {
                var callback = source.gameObject.GetComponent<CallBackPerInterval>();
                if (callback != null && callback.Key == fadeOutCallbackKey)
                {
                    continue;
                }
                return true;
            }
        }

        return false;
    }

    [DoNotToLua]
    public bool IsPlaying(AudioLayerType layerType, string audioClipName)
    {
        List<AudioSource> list = audioSourcesMap[layerType];
        foreach (AudioSource source in list)
        {
            // Unlike the overload above, the first matching source that is fading out ends the
            // search with false, even if another source plays the same name.
            if (source.isPlaying && source.clip.name.Equals(audioClipName))
            {
                var callback = source.gameObject.GetComponent<CallBackPerInterval>();
                if (callback != null && callback.Key == fadeOutCallbackKey)
                {
                    return false;
                }
                return true;
            }
        }
        return false;
    }

    //普遍情况下使用
    [DoNotToLua]
    public AudioSource PlayOnce(string key, AudioClip audioClip, AudioLayerType audioLayer, bool stopPreviousAudio, float volume = 1, float delay = 0)
    {
        // There is no check for the same clip already playing, so one-shots can overlap up to the
        // pool size of ten.
        return Play(key, audioClip, audioLayer, false, stopPreviousAudio, volume, delay);
    }

    /// <summary>
    /// 播放循环背景音乐  (此方法只是用来播放背景音乐的,其他音效不推荐用此方法播放)
    /// 需要暂停播放，可调用PausLayer(AudioLayerType.BGM)
    /// </summary>
    /// <param name="key">音乐的名称</param>
    /// <param name="audioClip"></param>
    /// <param name="audioLayer">音乐的类型</param>
    /// <param name="volume">音量大小</param>
    [DoNotToLua]
    public AudioSource PlayLoop(string key, AudioClip audioClip, AudioLayerType audioLayer, bool stopPreviousAudio, float volume = 1.0f, float delay = 0)
    {
        // A request for a clip that is already playing is skipped and returns null, so repeating a
        // BGM request keeps it running without a restart.
        if (!IsPlaying(audioLayer, audioClip))
        {
            // Stop returns the estimated fade time of the old source, and adding it to the delay
            // starts the new loop after the fade. An old source at 0.6 adds 0.3 s.
            float walkOver = this.Stop(audioLayer);
            delay += walkOver;
            return Play(key, audioClip, audioLayer, true, stopPreviousAudio, volume, delay);
        }
        return null;
    }

    [DoNotToLua]
    private AudioSource Play(string key, AudioClip audioClip, AudioLayerType audioLayer, bool isLoop, bool stopPreviousAudio, float volume, float delay)
    {
        if (stopPreviousAudio)
        {
            Stop(audioLayer);
        }
        // Takes the first source whose isPlaying is false; when all ten are busy, the request is
        // dropped and null is returned.
        AudioSource audioSource = GetFreeAudioSource(audioLayer);
        if (audioSource != null)
        {
            // Releases the clip and bundle reference the source kept from its last use, which also
            // lets GrabAudioAsset add the source again.
            StopAndUnGrabAudioAsset(audioSource);//先stop一下.
            audioSource.outputAudioMixerGroup = audioMixer.FindMatchingGroups(audioLayer.ToString())[0];
            audioSource.clip = audioClip;
            audioSource.loop = isLoop;
            // The per-call volume is also stored as the source's multiplier, so later layer volume
            // changes keep the ratio.
            audioSource.volume = volumeMap[audioLayer] * volume;
            audioSource.spatialBlend = 0f;
            // Tags the source's object with key, which Stop(key) and GetAudioSourceByKey match
            // against.
            audioSource.gameObject.SetIndex(key);
            audioSourcesVolume[audioSource] = volume;
            if (!isLoop) //音量猛地变大是因为skipSample，有些音效文件开头设置为空白，PlayOne一次即可
            {
                audioSource.time = 0.05f;
            }
            if (delay > 0)
            {
                audioSource.PlayDelayed(delay);
            }
            else
            {
                audioSource.Play();
            }
            return audioSource;
        }

        return null;
    }

    [DoNotToLua]
    private void _StopAll()
    {
        //停止揭晓音乐
        Superpowered.StopAll();
        //调用本机Unity引擎的AudioManager进行停止
        foreach (var pair in audioSourcesMap)
        {
            // Each layer's Stop calls Superpowered.StopByLayer again after StopAll, and layers
            // that fade by default fade out rather than cutting off.
            Stop(pair.Key);
        }
    }

    /// <summary>
    /// 停止某一类型的所有声音
    /// </summary>
    /// <param name="audioLayer"></param>
    [DoNotToLua]
    public float Stop(AudioLayerType audioLayer, bool forceFadeOut = false)
    {
        //停止揭晓音乐
        Superpowered.StopByLayer(audioLayer);

        // Holds the fade time of the last source faded, or 0 if nothing faded; PlayLoop adds it to
        // its delay.
        float walkOver = 0;
        //调用本机Unity引擎的AudioManager进行停止
        List<AudioSource> list = audioSourcesMap[audioLayer];
        foreach (AudioSource source in list)
        {
            if (source.isPlaying)
            {
                // BGM fades by default; forceFadeOut makes SE and Voice fade as well.
                if (forceFadeOut || fadeOutMap[audioLayer])
                {
                    walkOver = FadeOutAndStop(source);
                }
                else
                {
                    StopAndUnGrabAudioAsset(source);
                }
            }
            else if (RemovePaused(audioLayer, source))
            {
                StopAndUnGrabAudioAsset(source);
            }
        }

        return walkOver;
    }

    /// <summary>
    /// 停止某一类型的某个声音
    /// </summary>
    /// <param name="audioLayer"></param>
    /// <param name="audioClip"></param>
    [DoNotToLua]
    public void Stop(AudioLayerType audioLayer, AudioClip audioClip)
    {
        //调用本机Unity引擎的AudioManager进行停止
        List<AudioSource> list = audioSourcesMap[audioLayer];
        foreach (AudioSource source in list)
        {
            // Matches by clip object; this overload skips paused sources and does not call
            // Superpowered.
            if (source.clip == audioClip && source.isPlaying)
            {
                if (fadeOutMap[audioLayer])
                {
                    FadeOutAndStop(source);
                }
                else
                {
                    StopAndUnGrabAudioAsset(source);
                }
            }
        }
    }

    /// <summary>
    /// 停止所有对象上名字为name的音乐
    /// </summary>
    /// <param name="name"></param>
    [DoNotToLua]
    public void Stop(string key, bool forceFadeOut = false)
    {
        //停止揭晓音乐
        Superpowered.StopByKey(key);

        //调用本机Unity引擎的AudioManager进行停止
        foreach (var kvp in audioSourcesMap)
        {
            var layerType = kvp.Key;
            foreach (AudioSource source in kvp.Value)
            {
                // Keys are matched across all layers, and the fade choice uses each source's own
                // layer.
                if (source.gameObject.GetIndex().Equals(key) && source.isPlaying)
                {
                    if (forceFadeOut || fadeOutMap[layerType])
                    {
                        FadeOutAndStop(source);
                    }
                    else
                    {
                        StopAndUnGrabAudioAsset(source);
                    }
                }
                else if (source.gameObject.GetIndex().Equals(key) && RemovePaused(layerType, source))
                {
                    StopAndUnGrabAudioAsset(source);
                }
            }
        }
    }

    //淡出并停止
    [DoNotToLua]
    private float FadeOutAndStop(AudioSource audioSource)
    {
        float walkOver = 0;
        if (audioSource.isPlaying)
        {
            // An existing component is reused and its interval, key and callback are replaced, so
            // a fade started during a ChangeBGMVolume ramp takes over that ramp.
            var changeVolume = audioSource.gameObject.GetComponent<CallBackPerInterval>();
            if (changeVolume == null)
            {
                changeVolume = audioSource.gameObject.AddComponent<CallBackPerInterval>();
            }
            changeVolume.Interval = fadeIntervalTime;
            // Estimated fade length in seconds, volume / (0.06 / 0.03) = volume / 2: a source at
            // 0.6 needs 10 steps of 0.06 at 0.03 s each, which is 0.3 s.
            walkOver = (audioSource.volume - fadeOutStopVolume) / (fadeIntervalVolume * 1.2f / changeVolume.Interval);
            changeVolume.Key = fadeOutCallbackKey;
            changeVolume.Callback = () =>
            {
                audioSource.volume -= fadeIntervalVolume * 1.2f;
                // Clamps the last step at the target so the equality check below can end the fade.
                if (audioSource.volume < fadeOutStopVolume)
                {
                    audioSource.volume = fadeOutStopVolume;
                }
                if (AreVolumesEqual(audioSource.volume, fadeOutStopVolume))
                {
                    // Removing the component also removes the fading key, so IsPlaying no longer
                    // skips this source.
                    StopAndUnGrabAudioAsset(audioSource);
                    changeVolume.Doing = false;
                    GameObject.Destroy(changeVolume);
                }
            };
            changeVolume.Doing = true;
        }

        return walkOver;
    }

    #endregion //Play

    [DoNotToLua]
    private AudioSource GetFreeAudioSource(AudioLayerType audioLayer)
    {
        List<AudioSource> list = audioSourcesMap[audioLayer];
        foreach (AudioSource source in list)
        {
            if (source.isPlaying == false)
            {
                return source;
            }
        }
        return null;
    }

    [DoNotToLua]
    public AudioSource GetAudioSourceByKey(string key, AudioLayerType audioLayer)
    {
        // Returns the first source with the key in the given layer only, whether it is playing or
        // not.
        List<AudioSource> list = audioSourcesMap[audioLayer];
        foreach (AudioSource source in list)
        {
            if (source.gameObject.GetIndex() == key)
            {
                return source;
            }
        }
        return null;
    }

    [DoNotToLua]
    public static float GetCurrentAudioVolume(AudioSource audio)
    {
        // Averages the absolute value of the latest 256 output samples of channel 0, so silence
        // gives 0 and a full-scale signal gives close to 1.
        const int BufferFrameSize = 256;
        float[] result = new float[BufferFrameSize];

        float v = 0;

        audio.GetOutputData(result, 0);

        foreach (var item in result)
        {
            v += Mathf.Abs(item);
        }

        v = v / BufferFrameSize;

        return v;
    }

    [DoNotToLua]
    private void ChangeBGMVolume(float to)
    {
        // Ramps each playing BGM source toward to by 0.05 per 0.03 s tick, so going from 0.6 down
        // to 0.2 takes eight ticks, about 0.24 s. Sources that already carry a
        // CallBackPerInterval, such as one that is fading out, are left alone.
        List<AudioSource> list = audioSourcesMap[AudioLayerType.BGM];
        foreach (AudioSource source in list)
        {
            AudioSource targetAudioSource = source;
            if (targetAudioSource.isPlaying && AreVolumesEqual(targetAudioSource.volume, to) == false)
            {
                CallBackPerInterval changeVolume = targetAudioSource.gameObject.GetComponent<CallBackPerInterval>();
                if (changeVolume == null)
                {
                    if (targetAudioSource.volume > to)
                    {
                        changeVolume = targetAudioSource.gameObject.AddComponent<CallBackPerInterval>();
                        changeVolume.Interval = fadeIntervalTime;
                        changeVolume.Callback = () =>
                        {
                            // Max and Min keep the step from overshooting, so the equality check
                            // can end the ramp.
                            targetAudioSource.volume = Mathf.Max(targetAudioSource.volume - fadeIntervalVolume, to);
                            if (AreVolumesEqual(targetAudioSource.volume, to))
                            {
                                changeVolume.Doing = false;
                                GameObject.Destroy(changeVolume);
                            }
                        };
                        changeVolume.Doing = true;
                    }
                    else
                    {
                        changeVolume = targetAudioSource.gameObject.AddComponent<CallBackPerInterval>();
                        changeVolume.Interval = fadeIntervalTime;
                        changeVolume.Callback = () =>
                        {
                            targetAudioSource.volume = Mathf.Min(targetAudioSource.volume + fadeIntervalVolume, to);
                            if (AreVolumesEqual(targetAudioSource.volume, to))
                            {
                                changeVolume.Doing = false;
                                GameObject.Destroy(changeVolume);
                            }
                        };
                        changeVolume.Doing = true;
                    }
                }
            }
        }
    }

    [DoNotToLua]
    private bool AreVolumesEqual(float volume1, float volume2)
    {
        // A tolerance of 0.0001 absorbs float rounding from repeated steps.
        return Mathf.Abs(volume1 - volume2) < volumeDifferenceThreshold;
    }

    [DoNotToLua]
    public void _PausLayer(AudioLayerType layerType)
    {
        // Creates the pause lists on first use; null comes back only for layer types outside the
        // switch in GetPauseAudioList.
        List<AudioSource> pausedAudioList = GetPauseAudioList(layerType, true);
        if (pausedAudioList == null)
        {
            return;
        }

        // Resumes and clears any earlier pause first, so a repeated pause call rebuilds the list
        // from what is playing now.
        _ResumeLayer(layerType);

        Superpowered.PauseLayer(layerType);

        var sourceList = audioSourcesMap[layerType];
        foreach (AudioSource source in sourceList)
        {
            // Only playing sources are recorded, so idle sources are not started by the resume.
            if (source.isPlaying)
            {
                source.Pause();
                pausedAudioList.Add(source);
            }
        }
    }

    [DoNotToLua]
    public void _ResumeLayer(AudioLayerType layerType)
    {
        // Does nothing, not even the Superpowered resume, if no layer has ever been paused.
        List<AudioSource> pausedAudioList = GetPauseAudioList(layerType, false);
        if (pausedAudioList == null)
        {
            return;
        }

        Superpowered.ResumeLayer(layerType);

        foreach (AudioSource source in pausedAudioList)
        {
            source.Play();
        }
        // Cleared so that a later resume or Stop does not act on these sources again.
        pausedAudioList.Clear();
    }

    /// <summary>
    /// Takes a paused source out of its layer's pause list, so that a resume does not play it again.
    /// </summary>
    private bool RemovePaused(AudioLayerType layerType, AudioSource source)
    {
        List<AudioSource> pausedAudioList = GetPauseAudioList(layerType, false);
        return pausedAudioList != null && pausedAudioList.Remove(source);
    }

    private List<AudioSource> GetPauseAudioList(AudioLayerType layerType, bool createIfNotExists)
    {
        if (_PausedAudioList == null)
        {
            // With createIfNotExists false the lists are never created, so stopping or resuming
            // before any pause finds nothing.
            if (createIfNotExists)
            {
                _PausedAudioList = new List<List<AudioSource>>();
                //BGM0
                _PausedAudioList.Add(new List<AudioSource>());
                //SE1
                _PausedAudioList.Add(new List<AudioSource>());
                //Voice2
                _PausedAudioList.Add(new List<AudioSource>());
            }
            else
            {
                return null;
            }
        }

        // The indices follow the order in which the lists were built; any other layer type gets
        // null.
        switch (layerType)
        {
            case AudioLayerType.BGM:
                return _PausedAudioList[0];
            case AudioLayerType.SE:
                return _PausedAudioList[1];
            case AudioLayerType.Voice:
                return _PausedAudioList[2];
            default:
                return null;
        }
    }
}
