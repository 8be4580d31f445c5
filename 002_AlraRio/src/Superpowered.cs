/*
 * Loads audio clips out of an archive byte blob and plays them through AudioManager. StartLoad
 * compares the archive's CRC32 with the value saved in a version file and asks SimpleArchive to
 * extract again on a mismatch. UpdateLoadProgress, polled until it returns false, then loads the
 * entries one at a time with WWW into a dictionary keyed by lowercase name. PlayOnce and PlayLoop
 * look up a loaded clip, start it, and return the AudioSource instance id. The static getters use
 * that id to look the source up in a shared map.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using GameKit;

//游戏音乐播放相关

/// <summary>
/// 背景音乐处理类
/// </summary>
public class Superpowered 
{
    private const string SPADLL = "slua";

    private WWW _LoadingFileWWW;
    private List<SimpleArchive.ArchiveEntry> _LoadingArchiveEntries;
    private int _LoadingEntryIndex;
    private string _ArchiveDirName;
    
    /// <summary>
    /// Keys are lowercase file names with the last extension removed, so "Title.ogg" is stored as
    /// "title".
    /// </summary>
    private Dictionary<string, AudioClip> _AudioClips = new Dictionary<string, AudioClip>();

    public Superpowered()
    {
    }

    public void Destroy()
    {
        // Destroys each loaded clip before clearing the map, so the AudioClip objects are released
        // as well as the references.
        foreach (var item in _AudioClips)
        {
            NGUITools.DestroyImmediate(item.Value);
        }
        _AudioClips.Clear();
    }

    /// <summary>
    /// Static, so ids returned by any instance's PlayOnce or PlayLoop can be resolved by the static
    /// getters.
    /// </summary>
    private static Dictionary<int, AudioSource> _PlayingAudioMap = new Dictionary<int, AudioSource>();

    public static void Initialize()
    {
    }

    public static void OnForegournd()
    {
    }

    public static void OnBackground()
    {
    }

    public int PlayOnce(string key, string assetName, AudioLayerType audioLayer, 
                        bool stopPreviousAudio = false, float volume = 1.0f, float delay = 0)
    {

        // Lowercasing matches the keys written by UpdateLoadProgress, so lookups ignore case.
        assetName = assetName.ToLower();       
        AudioClip ac;
        if (_AudioClips.TryGetValue(assetName, out ac))
        {
            AudioSource audio = AudioManager.Instance.PlayOnce(key, ac, audioLayer, stopPreviousAudio, volume, delay);
            if (audio != null)
            {
                _PlayingAudioMap[audio.GetInstanceID()] = audio;
                return audio.GetInstanceID();
            }
        }
        // Returns -1 when the clip is not loaded yet or AudioManager returned no source.
        return -1;
    }

    public int PlayLoop(string key, string assetName, AudioLayerType audioLayer,
                           bool stopPreviousAudio = false, float volume = 1.0f, float delay = 0)
    {
        assetName = assetName.ToLower();
        AudioClip ac;
        if (_AudioClips.TryGetValue(assetName, out ac))
        {
            AudioSource audio = AudioManager.Instance.PlayLoop(key, ac, audioLayer, stopPreviousAudio, volume, delay);
            if (audio != null)
            {
                _PlayingAudioMap[audio.GetInstanceID()] = audio;
                return audio.GetInstanceID();
            }
        }
        // Gives the same -1 result as PlayOnce for a missing clip or a null source.
        return -1;
    }

    public void StartLoad(string assetPath, byte[] oggArchiveData)
    {
        // The checksum covers the whole archive buffer and is compared with the value saved by the
        // previous extraction.
        uint currentArchiveCrc32 = Crc32.CalCrc32(oggArchiveData, 0u, (uint)oggArchiveData.Length);
        _ArchiveDirName = AssetManager.persistDir + assetPath + "_archive";

        string archiveCrc32Path = _ArchiveDirName + "/__archive_ver.attr";
        // Starts as true, so a missing, empty or unreadable version file leads to a full
        // extraction.
        bool forceExtract = true;
        try
        {
            if (File.Exists(archiveCrc32Path))
            {
				string lastVerString = File.ReadAllText(archiveCrc32Path);
				if (!string.IsNullOrEmpty(lastVerString))
				{
	                // Text that is not a number throws here; the empty catch leaves forceExtract
	                // true.
	                uint lastArchiveCrc32 = System.Convert.ToUInt32(lastVerString);
	                forceExtract = (currentArchiveCrc32 != lastArchiveCrc32);
	                if (forceExtract)
	                {
	                    Directory.Delete(_ArchiveDirName, true);
	                }
	            }
			}

        }
        catch (System.Exception )
        {
        }

        // Resets the cursor that UpdateLoadProgress advances through these entries.
        _LoadingArchiveEntries = SimpleArchive.UnArchive(_ArchiveDirName, oggArchiveData, forceExtract);
        _LoadingEntryIndex = 0;

        if (forceExtract)
        {
            try
            {
                // The CRC is saved only after extraction. If this write fails, the next start with
                // the same bytes extracts again.
                File.WriteAllText(archiveCrc32Path, currentArchiveCrc32.ToString());
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    /// Returns true while work remains, so the caller polls it after StartLoad until it gets false.
    /// </summary>
    public bool UpdateLoadProgress()
    {
        if (_LoadingFileWWW != null)
        {
            if (!_LoadingFileWWW.isDone)
            {
                return true;
            }
            // The post-increment uses the entry whose request just finished and moves past it.
            SimpleArchive.ArchiveEntry entry = _LoadingArchiveEntries[_LoadingEntryIndex++];
            string fileName = entry.fileName;
            AudioClip audioClip = _LoadingFileWWW.GetAudioClip(false, false);
            string clipName = fileName.Substring(0, fileName.LastIndexOf('.')).ToLower();
            // Add throws on a duplicate name, for example "a.ogg" and "a.wav" both mapping to "a".
            _AudioClips.Add(clipName, audioClip);

            _LoadingFileWWW.Dispose();
            _LoadingFileWWW = null;
        }

        if (_LoadingArchiveEntries != null && _LoadingEntryIndex < _LoadingArchiveEntries.Count)
        {
            SimpleArchive.ArchiveEntry entry = _LoadingArchiveEntries[_LoadingEntryIndex];
            // Directories and entries with no bytes are skipped, and the method recurses to the
            // next entry in the same call.
            if (entry.isDirectory || entry.endPos <= entry.startPos)
            {
                ++_LoadingEntryIndex;
                return UpdateLoadProgress();
            }

            string fileName = entry.fileName;

            string filePath = _ArchiveDirName + "/" + fileName;
            _LoadingFileWWW = new WWW("file://" + filePath);
            // Recursing reaches the first branch at once, which returns true while the new request
            // is still pending.
            return UpdateLoadProgress();
        }
        // Also reached when StartLoad was never called, because the entry list is null.
        return false;
    }

    public static void StopByLayer(AudioLayerType audioLayer)
    {

    }

    public static void StopByKey(string key)
    {

    }

    public static void StopAll()
    {

    }

    /// <summary>
    /// 暂停某音频类型播放
    /// </summary>
    /// <param name="audioLayer">音频类型</param>
    public static void PauseLayer(AudioLayerType audioLayer)
    {
    }

    /// <summary>
    /// 恢复某音频类型播放
    /// </summary>
    /// <param name="audioLayer">音频类型</param>
    public static void ResumeLayer(AudioLayerType audioLayer)
    {
    }

    public delegate void OnAudioStartPlay(int audioItemId);

    public static float GetAudioVolume(int audioSourceId)
    {
        AudioSource audioSource = null;
        if (_PlayingAudioMap.TryGetValue(audioSourceId, out audioSource))
        {
            return AudioManager.GetCurrentAudioVolume(audioSource);
        }
        // An unknown id reads as silent.
        return 0.0f;
    }

    public static float GetAudioTime(int audioSourceId)
    {
        AudioSource audioSource = null;
        if (_PlayingAudioMap.TryGetValue(audioSourceId, out audioSource))
        {
            return audioSource.time;
        }
        return 0;
    }

    public static float GetAudioLength(int audioSourceId)
    {
        AudioSource audioSource = null;
        // The clip check keeps a source with no clip from throwing and returns 0 instead.
        if (_PlayingAudioMap.TryGetValue(audioSourceId, out audioSource) && audioSource.clip != null)
        {
            return audioSource.clip.length;
        }
        return 0;
    }

    public float GetAudioClipLength(string assetName)
    {
        AudioClip ac = null;
        if (_AudioClips.TryGetValue(assetName.ToLower(), out ac))
        {
            return ac.length;
        }

        // Returns 0 for names that are not loaded, the same as for an unknown id.
        return 0.0f;
    }

}
