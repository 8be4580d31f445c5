// Stand-in for the SpriteStudio 5 player for Unity (namespace Library_SpriteStudio): delegates, animation data, draw queue kinds, the frame player both root families share.
//
// Our own plain code, written from the game's callers. No meshes are built: a root plays frames
// of the animations its serialized fields describe, fires user data and ends.
//
// Animation data (a root's `ListInformationPlay`, set in prefab JSON):
//   "ListInformationPlay": [ { "Name": "tap", "FramePerSecond": 30, "FrameStart": 0, "FrameEnd": 29,
//     "Labels": [ { "Name": "loop", "Frame": 10 } ],
//     "UserData": [ { "Frame": 5, "PartsName": "root", "Text": "se_tap\nshake" } ] } ]
// AnimationPlay(index, times, frameInit, rate, style, labelStart, offsetStart, labelEnd, offsetEnd):
//   plays from the frame of labelStart to the frame of labelEnd (an empty or unknown label or
//   "_start"/"_end" is the animation's first/last frame; offsets are added except the sentinels
//   int.MinValue/int.MaxValue), frameInit >= 0 frames into that range, `times` passes (0 = loop
//   forever), rate 0 keeps the current rate (1 at first). LateUpdate advances
//   Time.deltaTime * FramePerSecond * rate frames; a pass of frames s..e lasts (e-s+1)/fps seconds.
//   User data fires once for each of its frames reached, the start frame included. After the last
//   pass the root stops on the end frame, clears FunctionPlayEnd and calls it with its GameObject;
//   a false return destroys the GameObject.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Library_SpriteStudio
{
    /// <summary>
    /// End of play of a new-family root (Script_SpriteStudio_Root); false asks to destroy it.
    /// </summary>
    public delegate bool FunctionCallBackPlayEnd(Script_SpriteStudio_Root root, GameObject gameObject);

    /// <summary>
    /// End of play of an old-family root (Script_SpriteStudio_PartsRoot); false asks to destroy
    /// it. The game passes null itself for an interrupted play.
    /// </summary>
    public delegate bool FunctionCallBackPlayEndParts(GameObject gameObject);

    public delegate void FunctionCallBackUserData(Script_SpriteStudio_Root root, string partsName, int partsIndex, int animationNo, int frameNoDecode, int frameNoKeyData, Data.AttributeUserData data, bool wayBack);

    public delegate void FunctionCallBackUserDataParts(GameObject gameObject, string partsName, AnimationData animationDataParts, int animationNo, int frameNoDecode, int frameNoKeyData, KeyFrame.ValueUser.Data data, bool wayBack);

    [Serializable]
    public class AnimationInformationPlay
    {
        [Serializable]
        public class Label
        {
            public string Name;
            public int Frame;
        }

        [Serializable]
        public class UserDataKey
        {
            public int Frame;
            public string PartsName;
            public string Text;
        }

        public string Name;
        public int FramePerSecond = 30;
        public int FrameStart;
        public int FrameEnd;
        public Label[] Labels;
        public UserDataKey[] UserData;

        /// <summary>
        /// The frame of a label; an empty or unknown name, "_start" and "_end" give the first or
        /// last frame.
        /// </summary>
        public int FrameOfLabel(string name, bool start)
        {
            if (!string.IsNullOrEmpty(name) && Labels != null && name != "_start" && name != "_end")
            {
                foreach (Label l in Labels)
                {
                    if (l != null && l.Name == name)
                    {
                        return l.Frame;
                    }
                }
            }
            if (name == "_start" || name == "_end")
            {
                return name == "_start" ? FrameStart : FrameEnd;
            }
            return start ? FrameStart : FrameEnd;
        }
    }

    /// <summary>
    /// The data of one node (parts root) of an animation set.
    /// </summary>
    [Serializable]
    public class AnimationData
    {
        public int ID;
        public string Name;
    }

    public static class KeyFrame
    {
        public static class ValueUser
        {
            public class Data
            {
                public string Text;
            }
        }
    }

    public static class Data
    {
        public class AttributeUserData
        {
            public string Text;
        }
    }

    public enum KindColorOperation
    {
        MIX = 0,
        ADD,
        SUB,
        MUL,
    }

    public enum KindColorOperationEffect
    {
        MIX = 0,
        ADD,
    }

    /// <summary>
    /// Draw lists of the old family; the render queue of a list is the base of its kind plus the
    /// offset (SHADER_SETTING keeps the shader's queue).
    /// </summary>
    public static class DrawManager
    {
        public enum KindDrawQueue
        {
            SHADER_SETTING = 0,
            USER_SETTING,
            BACKGROUND,
            GEOMETRY,
            ALPHATEST,
            TRANSPARENT,
            OVERLAY,
        }

        internal static int RenderQueue(KindDrawQueue kind, int offset, Material material)
        {
            int value = ManagerDraw.ValueKindDrawQueue[(int)kind];
            if (value < 0)
            {
                return material != null && material.shader != null ? material.shader.renderQueue : 3000;
            }
            return value + offset;
        }

        /// <summary>
        /// The materials one root draws with.
        /// </summary>
        public class ListMeshDraw
        {
            public readonly List<Material> Materials = new List<Material>();

            public void Clear()
            {
                Materials.Clear();
            }
        }

        /// <summary>
        /// The draw lists of one view, drawing with copies taken from MaterialPool.
        /// </summary>
        public class ArrayListMeshDraw
        {
            public readonly SSMaterialPool MaterialPool = new SSMaterialPool();
            public readonly List<ListMeshDraw> Lists = new List<ListMeshDraw>();
            public KindDrawQueue Kind = KindDrawQueue.SHADER_SETTING;
            public int Offset;

            public ArrayListMeshDraw()
            {
                MaterialPool.Reset();
            }

            public void RenderQueueSet(KindDrawQueue kind, int offset)
            {
                Kind = kind;
                Offset = offset;
                foreach (ListMeshDraw list in Lists)
                {
                    foreach (Material m in list.Materials)
                    {
                        m.renderQueue = RenderQueue(kind, offset, m);
                    }
                }
            }

            internal void Begin()
            {
                Lists.Clear();
                MaterialPool.Reset();
            }

            internal void Add(Material[] table)
            {
                var list = new ListMeshDraw();
                if (table != null)
                {
                    foreach (Material source in table)
                    {
                        if (source != null)
                        {
                            Material m = MaterialPool.AllocMaterial(source);
                            m.renderQueue = RenderQueue(Kind, Offset, source);
                            list.Materials.Add(m);
                        }
                    }
                }
                Lists.Add(list);
            }

            public void Clear()
            {
                Lists.Clear();
                MaterialPool.Clear();
                MaterialPool.Reset();
            }
        }
    }

    /// <summary>
    /// Draw queue kinds of the new family; ValueKindDrawQueue[kind] is the render queue base of a
    /// kind, negative for "as the shader says".
    /// </summary>
    public static class ManagerDraw
    {
        public enum KindDrawQueue
        {
            SHADER_SETTING = 0,
            USER_SETTING,
            BACKGROUND,
            GEOMETRY,
            ALPHATEST,
            TRANSPARENT,
            OVERLAY,
        }

        public static readonly int[] ValueKindDrawQueue = { -1, 0, 1000, 2000, 2450, 3000, 4000 };
    }

    /// <summary>
    /// Frame player shared by both root families.
    /// </summary>
    internal sealed class AnimationPlayer
    {
        public AnimationInformationPlay Info;
        public int Index = -1;
        public bool Playing;
        public bool Paused;
        public float Rate = 1f;
        /// <summary>Bumped by every Play and Stop, so a step notices a restart made in a callback.</summary>
        public int Serial;

        private int _Start;
        private int _End;
        private int _Remaining;
        private float _Frame;
        private int _NextUserFrame;

        public int Frame
        {
            get { return (int)_Frame; }
        }

        public bool Play(AnimationInformationPlay[] list, int index, int times, int frameInit, float rate, string labelStart, int offsetStart, string labelEnd, int offsetEnd)
        {
            if (list == null || index < 0 || index >= list.Length || list[index] == null)
            {
                return false;
            }
            AnimationInformationPlay info = list[index];
            int first = Math.Min(info.FrameStart, info.FrameEnd);
            int last = Math.Max(info.FrameStart, info.FrameEnd);
            _Start = Mathf.Clamp(info.FrameOfLabel(labelStart, true) + Offset(offsetStart), first, last);
            _End = Mathf.Clamp(info.FrameOfLabel(labelEnd, false) + Offset(offsetEnd), _Start, last);
            Info = info;
            Index = index;
            _Remaining = Math.Max(0, times);
            if (rate != 0f)
            {
                Rate = rate;
            }
            _Frame = _Start + Mathf.Clamp(frameInit, 0, _End - _Start);
            _NextUserFrame = (int)_Frame;
            Playing = true;
            Paused = false;
            Serial++;
            return true;
        }

        public void Stop()
        {
            Playing = false;
            Paused = false;
            Serial++;
        }

        /// <summary>
        /// Advances by deltaTime; calls userData for each user data frame reached. True when the
        /// last pass ended in this step.
        /// </summary>
        public bool Step(float deltaTime, Action<AnimationInformationPlay.UserDataKey, int> userData)
        {
            if (!Playing || Paused || Info == null)
            {
                return false;
            }
            float delta = deltaTime * Info.FramePerSecond * Rate;
            if (delta <= 0f)
            {
                return false;
            }
            int serial = Serial;
            int length = _End - _Start + 1;
            _Frame += delta;
            while (true)
            {
                int reached = Math.Min((int)Math.Floor(_Frame), _End);
                for (int f = _NextUserFrame; f <= reached; f++)
                {
                    if (!FireUserData(f, userData, serial))
                    {
                        return false;
                    }
                }
                _NextUserFrame = reached + 1;
                if (_Frame < _End + 1)
                {
                    return false;
                }
                if (_Remaining > 0 && --_Remaining == 0)
                {
                    _Frame = _End;
                    Playing = false;
                    return true;
                }
                _Frame -= length;
                _NextUserFrame = _Start;
            }
        }

        private bool FireUserData(int frame, Action<AnimationInformationPlay.UserDataKey, int> userData, int serial)
        {
            if (Info.UserData == null || userData == null)
            {
                return true;
            }
            foreach (AnimationInformationPlay.UserDataKey key in Info.UserData)
            {
                if (key != null && key.Frame == frame)
                {
                    userData(key, frame);
                    if (serial != Serial)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private static int Offset(int offset)
        {
            return offset == int.MinValue || offset == int.MaxValue ? 0 : offset;
        }

        public static int IndexOf(AnimationInformationPlay[] list, string name)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i] != null && list[i].Name == name)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
