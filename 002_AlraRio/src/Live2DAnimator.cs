/*
 * Loads a Live2D model's settings from an asset bundle. Load reads meta/config.model.json, parses
 * it with MiniJSON and hands the resulting dictionary to the setters. The setters fill the public
 * fields with scale, position, physics text, pose, hit areas and grouped motions. After that step,
 * Load always rebuilds Xform from Scale, PositionY and PositionZ, so a missing or empty config
 * still leaves a transform built from the field defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.IO;
using Assets.Scripts.Framework;
using live2d;
using live2d.framework;
using GameKit;
using MiniJSON;

[CustomLuaClass]
public class Live2DAnimator
{
    private AssetReference resRef;

    [DoNotToLua]
    public UnityEngine.Matrix4x4 Xform;
    [DoNotToLua]
    public List<UnityEngine.Texture2D> Textures;

    [DoNotToLua]
    public float Scale = 25.5f;
    [DoNotToLua]
    public float PositionY = -40f;
    [DoNotToLua]
    public float PositionZ;
    [DoNotToLua]
    public Dictionary<string, UnityEngine.AudioClip> Sounds;
    [DoNotToLua]
    public char[] PhysicsData;
    [DoNotToLua]
    public L2DPose Pose;
    [DoNotToLua]
    public L2DHitArea HitArea;
    [DoNotToLua]
    public Dictionary<string, live2d.AMotion> Expressions;
    [DoNotToLua]
    public Dictionary<string, float> Layout;
    [DoNotToLua]
    public Dictionary<string, List<L2DMotion>> Motions;

    [DoNotToLua]
    public Dictionary<string, float> InitParams;
    [DoNotToLua]
    public Dictionary<string, float> InitPartsVisibles;

    /// <summary>
    /// Key names looked up in the parsed config JSON.
    /// </summary>
    private class ValueKey
    {
        public static readonly string Version = "version";
        public static readonly string Name = "name";
        public static readonly string File = "file";

        public static readonly string Model = "model";

        public static readonly string Scale = "scale";
        public static readonly string PositionY = "position_y";
        public static readonly string Textures = "textures";

        public static readonly string MotionFiles = "motionfiles";
        public static readonly string SoundFiles = "sounds";

        public static readonly string Physics = "physics";
        public static readonly string Pose = "pose";

        public static readonly string HitArea = "hitarea";
        public static readonly string Motions = "motionlist";

        public static readonly string MotionName = "motion_name";
    }

    public void Load(AssetReference resRef)
    {
        // The config path is fixed; an absent or zero-length asset skips all three setters, so
        // every field except Xform keeps its earlier value.
        var metaTA = (UnityEngine.TextAsset)resRef.LoadFromAssetBundle("meta/config.model.json", AssetResourceType.TextAsset);

        if (metaTA != null && metaTA.bytes.Length > 0)
        {
            Dictionary<string, object> dictionary = Json.Deserialize(
                Encoding.UTF8.GetString(metaTA.bytes)) as Dictionary<string, object>;

            SetModelCofig(resRef, dictionary);

            SetMotionFiles(resRef, dictionary);

            SetMotions(resRef, dictionary);

        }

        // Xform is a scale on x and y plus a translation: with the defaults 25.5 and -40, the
        // diagonal is 25.5, 25.5, 1, 1 and the y translation (m13) is -40, while the z translation
        // comes from PositionZ.
        this.Xform = UnityEngine.Matrix4x4.identity;
        this.Xform.m00 = this.Scale;
        this.Xform.m11 = this.Scale;
        this.Xform.m13 = this.PositionY;
        this.Xform.m23 = this.PositionZ;
    }

    private void SetModelCofig(AssetReference resRef, Dictionary<string, object> dictionary)
    {
        object temp;
        // A JSON number or a string, read with the invariant culture.
        if (dictionary.TryGetValue(Live2DAnimator.ValueKey.Scale, out temp))
        {
            // If the key is present but its text does not parse, TryParse writes 0 into Scale
            // rather than keeping 25.5; the same holds for PositionY below.
            float.TryParse(Convert.ToString(temp, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out this.Scale);
        }
        if (dictionary.TryGetValue(Live2DAnimator.ValueKey.PositionY, out temp))
        {
            float.TryParse(Convert.ToString(temp, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out this.PositionY);
        }

        object physics;
        if (dictionary.TryGetValue(Live2DAnimator.ValueKey.Physics, out physics))
        {
            var physicsName = physics as string;
            if (physicsName != null)
            {
                // Path.GetFileName drops any directory in the config value, so
                // "data/a.physics.json" is looked up as "meta/a.physics.json"; a non-string value
                // or a missing asset leaves PhysicsData as it was.
                var physicsFilePath = "meta/" + Path.GetFileName(physicsName);
                var metaTA = (UnityEngine.TextAsset)resRef.LoadFromAssetBundle(physicsFilePath, AssetResourceType.TextAsset);
                if (metaTA != null)
                {
                    // Physics is kept as decoded UTF-8 text in a char array, unlike pose and hit
                    // area, which are parsed here.
                    this.PhysicsData = Encoding.UTF8.GetString(metaTA.bytes).ToCharArray();
                }
            }
        }

        object pose;
        if (dictionary.TryGetValue(Live2DAnimator.ValueKey.Pose, out pose))
        {
            var poseName = pose as string;
            if (poseName != null)
            {
                var poseFilePath = "meta/" + Path.GetFileName(poseName);
                var metaTA = (UnityEngine.TextAsset)resRef.LoadFromAssetBundle(poseFilePath, AssetResourceType.TextAsset);
                if (metaTA != null)
                {
                    char[] posedata = Encoding.UTF8.GetString(metaTA.bytes).ToCharArray();
                    // The pose file is decoded the same way and handed to L2DPose.load as
                    // characters.
                    this.Pose = L2DPose.load(posedata);
                }
            }
        }

        object hitArea;
        if (dictionary.TryGetValue(Live2DAnimator.ValueKey.HitArea, out hitArea))
        {
            var hitAreaName = hitArea as string;
            if (hitAreaName != null)
            {
                var hitareaFilePath = "meta/" + Path.GetFileName(hitAreaName);
                var metaTA = (UnityEngine.TextAsset)resRef.LoadFromAssetBundle(hitareaFilePath, AssetResourceType.TextAsset);
                if (metaTA != null)
                {
                    // The hit-area object is built from the asset's text property rather than from
                    // decoded bytes.
                    this.HitArea = new L2DHitArea(metaTA.text);
                }
            }
        }

    }

    private void SetMotionFiles(AssetReference resRef, Dictionary<string, object> dictionary)
    {
        // Any exception, such as a cast failing on a non-string path or a non-list group, is
        // caught and logged, and whatever was already added to Motions stays in place.
        try
        {
            Dictionary<string, L2DMotion> dicMotions = new Dictionary<string, L2DMotion>();
            // motionfiles maps a motion name to an asset path that is used as written, without the
            // meta/ prefix applied to the other config files.
            var motionFiles = dictionary.Value<System.Collections.IDictionary>(ValueKey.MotionFiles);
            if (motionFiles != null)
            {
                foreach (System.Collections.DictionaryEntry entry in motionFiles)
                {
                    var motionAsset = (UnityEngine.TextAsset)resRef.LoadFromAssetBundle((string)entry.Value, AssetResourceType.TextAsset);
                    if (motionAsset != null && motionAsset.bytes != null)
                    {
                        var motionName = (string)entry.Key;
                        // Only the first entry with a given name is loaded into the lookup; later
                        // duplicates are skipped.
                        if (!dicMotions.ContainsKey(motionName))
                        {
                            dicMotions.Add(motionName, new L2DMotion(
                                  motionName, Live2DMotion.loadMotion(motionAsset.bytes), 500, 200, null));
                        }
                    }
                }
            }

            // motionlist maps a group name to a list of motion names from motionfiles; Motions is
            // created only when this key is present, so otherwise it stays null.
            var motionList = dictionary.Value<System.Collections.IDictionary>(ValueKey.Motions);
            if (motionList != null)
            {
                this.Motions = new Dictionary<string, List<L2DMotion>>();
                foreach (System.Collections.DictionaryEntry item in motionList)
                {
                    string group = (string)item.Key;
                    List<L2DMotion> motionGroup;
                    if (!this.Motions.TryGetValue(group, out motionGroup))
                    {
                        motionGroup = new List<L2DMotion>();
                        this.Motions.Add(group, motionGroup);
                    }
                    System.Collections.IList motions = (System.Collections.IList)item.Value;
                    foreach (string motion in motions)
                    {
                        L2DMotion l2DMotion;
                        // Names with no loaded motion, whether absent from motionfiles or whose
                        // asset failed to load, are dropped, so a group can end up empty; one
                        // L2DMotion object can appear in several groups.
                        if (dicMotions.TryGetValue(motion, out l2DMotion))
                        {
                            motionGroup.Add(l2DMotion);
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("Failed to parse live motion file" + e.Message);
        }
    }

    private void SetSoundFiles(AssetReference resRef, Dictionary<string, object> dictionary)
    {

    }

    private void SetMotions(AssetReference resRef, Dictionary<string, object> dictionary)
    {
        
    }
}
