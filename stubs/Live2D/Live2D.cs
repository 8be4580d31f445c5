// Stand-in for the Live2D Cubism 2 SDK core for Unity (namespace live2d): Live2D, UtSystem, Live2DModelUnity, ModelContext, AvatarPartsItem.
//
// Our own plain code, written from the game's callers. No rendering: a model is a store of
// parameters, parts and boxes read from a text moc, and draw() only counts.
//
// API summary (namespace live2d; the motion and framework types are in Live2DMotion.cs and
// Framework.cs):
//   Live2D.init(); Live2D.L2D_RENDER_DRAW_MESH_NOW (0).
//   UtSystem.getUserTimeMSec(): the engine clock, Time.time in milliseconds.
//   Live2DModelUnity.loadModel(byte[] moc) (null when the text is not a moc), releaseModel(), init()
//     (setup needed again), setRenderMode/getRenderMode(int), setTexture(int no, Texture2D),
//     getCanvasWidth/getCanvasHeight(), getParamFloat(id) (0 for an unknown id),
//     setParamFloat(id, v[, w = 1]) = old*(1-w)+v*w, addToParamFloat(id, v, w) = old+v*w,
//     both clamped to the parameter's min/max (an unknown id becomes a new unbounded parameter
//     with default 0), saveParam() snapshots the values, loadParam() restores the snapshot (the
//     first snapshot is the defaults), setPartsOpacity/getPartsOpacity(partsId),
//     getDrawDataIndex(drawId) (-1 when unknown), getTransformedPoints(index): the four corners of
//     the box, x,y interleaved, canvas coordinates (x right, y down, origin top left),
//     setAvatarParts(partsId, AvatarPartsItem), setMatrix(Matrix4x4), update() (clears the model
//     context's requireSetup), draw() (counts when not released), getModelContext().requireSetup().
//     Ours, to read back: DrawCount, UpdateCount, LastDrawMatrix, IsReleased.
//   AvatarPartsItem.loadAvatarParts(byte[]) (null when not parts text), getTextureCount(),
//     setTextureIndex(int slot, int modelTextureNo).
//   AMotion: setFadeIn/setFadeOut(ms), getFadeIn/getFadeOut, getWeight,
//     getDurationMSec() (-1 = endless), abstract Apply(model, elapsedMSec, weight).
//   Live2DMotion.loadMotion(byte[] mtn) (live2d.Live2DMotion : AMotion).
//   live2d.framework: L2DModelMatrix(w, h) (setWidth, multScale, setCenterPosition, getArray
//     column-major like Matrix4x4[int], invertTransformX/Y; canvas y down maps to view y up),
//     L2DMotionManager (startMotionPrio always starts, startMotion; updateParam applies each
//     playing motion faded in over getFadeIn ms, out over getFadeOut ms before its end and from
//     the start of a newer motion, and is true when one was applied; isFinished; setReservePriority),
//     L2DEyeBlink([float eyeOpen]).updateParam(model) (blinks every 2-6 s),
//     L2DPhysics.load(char[]).updateParam(model), L2DPose.load(char[]).updateParam(model),
//     L2DTargetPoint (Set, update, getX, getY).
//
// Moc format (UTF-8 JSON text, ours):
//   { "canvas": [1280, 1600],
//     "params": [ { "id": "PARAM_EYE_L_OPEN", "default": 1, "min": 0, "max": 1 } ],
//     "parts": [ { "id": "PARTS_01_FACE_001", "opacity": 1 } ],
//     "drawData": [ { "id": "D_REF.HEAD", "part": "PARTS_01_FACE_001", "texture": 0,
//                     "box": [left, top, width, height] } ] }
//   min/max default to unbounded, default to 0, opacity to 1, texture to 0.
// Avatar parts format (AvatarPartsItem, UTF-8 JSON): { "textures": 1, "drawData": [ { "id": ...,
//   "texture": <slot>, "box": [...] } ] }; setAvatarParts replaces the draw data of that part.
// .mtn format (Live2DMotion): lines "$fps=30", "$fadein=ms", "$fadeout=ms", "PARAM_ID=v,v,..."
//   (one value per frame; any id, e.g. "VISIBLE:PARTS_01_ARM_001" for L2DPose), "#" comments.
// Physics (L2DPhysics, JSON): { "physics_hair": [ { "setup": { "length": 1, "regist": 0.5 },
//   "src": [ { "id": "PARAM_ANGLE_X", "scale": 0.1, "weight": 1 } ],
//   "targets": [ { "id": "PARAM_HAIR_FRONT", "scale": 1, "weight": 1 } ] } ] }: each entry's
//   targets follow the lag of a damped spring behind the weighted sum of its sources.
// Pose (L2DPose, JSON): { "parts_visible": [ { "group": [ { "id": "PARTS_A", "link": ["PARTS_A2"] },
//   { "id": "PARTS_B" } ] } ] }: per group the part whose parameter "VISIBLE:<id>" is >= 0.5 (the
//   first such, else the last choice, at first the first part) fades to opacity 1 in 0.5 s and the
//   others to 0; linked parts copy their part's opacity.
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace live2d
{
    public static class Live2D
    {
        public const int L2D_RENDER_DRAW_MESH_NOW = 0;

        public static void init()
        {
        }
    }

    public static class UtSystem
    {
        public static long getUserTimeMSec()
        {
            return (long)(Time.time * 1000.0);
        }
    }

    public class ModelContext
    {
        internal bool _RequireSetup = true;

        public bool requireSetup()
        {
            return _RequireSetup;
        }
    }

    /// <summary>
    /// One box of drawn data: its id, the part it belongs to, the model texture it uses.
    /// </summary>
    internal class L2DDrawData
    {
        public string Id;
        public string Part;
        public int Texture;
        public float Left, Top, Width, Height;

        internal object MemberwiseCopy()
        {
            return MemberwiseClone();
        }

        internal static L2DDrawData Read(JToken t)
        {
            var d = new L2DDrawData();
            d.Id = (string)t["id"];
            d.Part = (string)t["part"];
            d.Texture = t["texture"] != null ? (int)t["texture"] : 0;
            var box = t["box"] as JArray;
            if (box != null && box.Count >= 4)
            {
                d.Left = (float)box[0];
                d.Top = (float)box[1];
                d.Width = (float)box[2];
                d.Height = (float)box[3];
            }
            return d;
        }
    }

    internal static class L2DText
    {
        /// <summary>
        /// Parses UTF-8 JSON text (a leading BOM allowed); null when it is not a JSON object.
        /// </summary>
        internal static JObject ParseObject(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }
            return ParseObject(Encoding.UTF8.GetString(bytes));
        }

        internal static JObject ParseObject(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            try
            {
                return JToken.Parse(text.TrimStart('\uFEFF')) as JObject;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static float Float(JToken t, string key, float def)
        {
            JToken v = t[key];
            return v == null || v.Type == JTokenType.Null ? def : (float)v;
        }
    }

    public class Live2DModelUnity
    {
        private float _CanvasWidth;
        private float _CanvasHeight;
        private readonly List<string> _ParamIds = new List<string>();
        private readonly Dictionary<string, int> _ParamIndex = new Dictionary<string, int>();
        private readonly List<float> _Values = new List<float>();
        private readonly List<float> _Min = new List<float>();
        private readonly List<float> _Max = new List<float>();
        private float[] _Saved;
        private readonly Dictionary<string, float> _PartsOpacity = new Dictionary<string, float>();
        private readonly List<L2DDrawData> _DrawData = new List<L2DDrawData>();
        private readonly ModelContext _Context = new ModelContext();
        private int _RenderMode = Live2D.L2D_RENDER_DRAW_MESH_NOW;
        private Matrix4x4 _Matrix = Matrix4x4.identity;

        public int DrawCount { get; private set; }
        public int UpdateCount { get; private set; }
        public Matrix4x4 LastDrawMatrix { get; private set; }
        public bool IsReleased { get; private set; }

        private Live2DModelUnity()
        {
        }

        /// <summary>
        /// Builds a model from moc text (format at the top of this file); null when the bytes
        /// are not one.
        /// </summary>
        public static Live2DModelUnity loadModel(byte[] buf)
        {
            JObject moc = L2DText.ParseObject(buf);
            if (moc == null)
            {
                Debug.LogError("Live2D: the moc data is not a model");
                return null;
            }
            var model = new Live2DModelUnity();
            var canvas = moc["canvas"] as JArray;
            if (canvas != null && canvas.Count >= 2)
            {
                model._CanvasWidth = (float)canvas[0];
                model._CanvasHeight = (float)canvas[1];
            }
            var prms = moc["params"] as JArray;
            if (prms != null)
            {
                foreach (JToken p in prms)
                {
                    int i = model.AddParam((string)p["id"], L2DText.Float(p, "min", float.MinValue), L2DText.Float(p, "max", float.MaxValue));
                    model._Values[i] = L2DText.Float(p, "default", 0f);
                }
            }
            var parts = moc["parts"] as JArray;
            if (parts != null)
            {
                foreach (JToken p in parts)
                {
                    model._PartsOpacity[(string)p["id"]] = L2DText.Float(p, "opacity", 1f);
                }
            }
            var draws = moc["drawData"] as JArray;
            if (draws != null)
            {
                foreach (JToken d in draws)
                {
                    model._DrawData.Add(L2DDrawData.Read(d));
                }
            }
            model._Saved = model._Values.ToArray();
            return model;
        }

        private int AddParam(string id, float min, float max)
        {
            int index;
            if (_ParamIndex.TryGetValue(id, out index))
            {
                _Min[index] = min;
                _Max[index] = max;
                return index;
            }
            index = _ParamIds.Count;
            _ParamIds.Add(id);
            _ParamIndex[id] = index;
            _Values.Add(0f);
            _Min.Add(min);
            _Max.Add(max);
            return index;
        }

        private int ParamIndexFor(string id)
        {
            int index;
            if (_ParamIndex.TryGetValue(id, out index))
            {
                return index;
            }
            return AddParam(id, float.MinValue, float.MaxValue);
        }

        private void Store(int index, float v)
        {
            _Values[index] = Mathf.Clamp(v, _Min[index], _Max[index]);
        }

        public void releaseModel()
        {
            IsReleased = true;
        }

        public void init()
        {
            _Context._RequireSetup = true;
        }

        public ModelContext getModelContext()
        {
            return _Context;
        }

        public void setRenderMode(int mode)
        {
            _RenderMode = mode;
        }

        public int getRenderMode()
        {
            return _RenderMode;
        }

        public void setTexture(int no, Texture2D texture)
        {
        }

        public float getCanvasWidth()
        {
            return _CanvasWidth;
        }

        public float getCanvasHeight()
        {
            return _CanvasHeight;
        }

        public float getParamFloat(string id)
        {
            int index;
            return id != null && _ParamIndex.TryGetValue(id, out index) ? _Values[index] : 0f;
        }

        public void setParamFloat(string id, float value)
        {
            setParamFloat(id, value, 1f);
        }

        public void setParamFloat(string id, float value, float weight)
        {
            int index = ParamIndexFor(id);
            Store(index, _Values[index] * (1f - weight) + value * weight);
        }

        public void addToParamFloat(string id, float value, float weight)
        {
            int index = ParamIndexFor(id);
            Store(index, _Values[index] + value * weight);
        }

        public void saveParam()
        {
            _Saved = _Values.ToArray();
        }

        public void loadParam()
        {
            int n = Math.Min(_Saved.Length, _Values.Count);
            for (int i = 0; i < n; i++)
            {
                _Values[i] = _Saved[i];
            }
        }

        public void setPartsOpacity(string partsId, float opacity)
        {
            _PartsOpacity[partsId] = Mathf.Clamp01(opacity);
        }

        public float getPartsOpacity(string partsId)
        {
            float v;
            return partsId != null && _PartsOpacity.TryGetValue(partsId, out v) ? v : 0f;
        }

        public int getDrawDataIndex(string drawDataId)
        {
            for (int i = 0; i < _DrawData.Count; i++)
            {
                if (_DrawData[i].Id == drawDataId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The box corners clockwise from the top left, x,y interleaved, in canvas coordinates;
        /// null for an index that is not a draw data.
        /// </summary>
        public float[] getTransformedPoints(int drawDataIndex)
        {
            if (drawDataIndex < 0 || drawDataIndex >= _DrawData.Count)
            {
                return null;
            }
            L2DDrawData d = _DrawData[drawDataIndex];
            float r = d.Left + d.Width;
            float b = d.Top + d.Height;
            return new float[] { d.Left, d.Top, r, d.Top, r, b, d.Left, b };
        }

        public void setAvatarParts(string partsId, AvatarPartsItem parts)
        {
            if (parts == null)
            {
                return;
            }
            _DrawData.RemoveAll(d => d.Part == partsId);
            foreach (L2DDrawData src in parts._DrawData)
            {
                var d = (L2DDrawData)src.MemberwiseCopy();
                d.Part = partsId;
                d.Texture = parts.ModelTextureFor(src.Texture);
                _DrawData.Add(d);
            }
            if (!_PartsOpacity.ContainsKey(partsId))
            {
                _PartsOpacity[partsId] = 1f;
            }
        }

        public void setMatrix(Matrix4x4 matrix)
        {
            _Matrix = matrix;
        }

        public void update()
        {
            UpdateCount++;
            _Context._RequireSetup = false;
        }

        public void draw()
        {
            if (IsReleased)
            {
                return;
            }
            LastDrawMatrix = _Matrix;
            DrawCount++;
        }
    }

    public class AvatarPartsItem
    {
        internal readonly List<L2DDrawData> _DrawData = new List<L2DDrawData>();
        private int[] _TextureIndex = new int[0];

        public static AvatarPartsItem loadAvatarParts(byte[] buf)
        {
            JObject data = L2DText.ParseObject(buf);
            if (data == null)
            {
                return null;
            }
            var item = new AvatarPartsItem();
            int count = data["textures"] != null ? (int)data["textures"] : 1;
            item._TextureIndex = new int[Math.Max(0, count)];
            for (int i = 0; i < item._TextureIndex.Length; i++)
            {
                item._TextureIndex[i] = i;
            }
            var draws = data["drawData"] as JArray;
            if (draws != null)
            {
                foreach (JToken d in draws)
                {
                    item._DrawData.Add(L2DDrawData.Read(d));
                }
            }
            return item;
        }

        public int getTextureCount()
        {
            return _TextureIndex.Length;
        }

        public void setTextureIndex(int slot, int modelTextureNo)
        {
            if (slot >= 0 && slot < _TextureIndex.Length)
            {
                _TextureIndex[slot] = modelTextureNo;
            }
        }

        internal int ModelTextureFor(int slot)
        {
            return slot >= 0 && slot < _TextureIndex.Length ? _TextureIndex[slot] : slot;
        }
    }
}
