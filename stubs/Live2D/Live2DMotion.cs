// Stand-in for the Live2D Cubism 2 SDK core for Unity (namespace live2d): AMotion and Live2DMotion (.mtn text).
//
// Our own code, written from the game's callers; the formats are described in Live2D.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace live2d
{
    /// <summary>
    /// A motion that writes parameters at a time since its start; the motion manager fades it in
    /// and out through the weight it passes.
    /// </summary>
    public abstract class AMotion
    {
        private int _FadeInMSec;
        private int _FadeOutMSec;
        private float _Weight = 1f;

        public void setFadeIn(int fadeInMsec)
        {
            _FadeInMSec = Math.Max(0, fadeInMsec);
        }

        public void setFadeOut(int fadeOutMsec)
        {
            _FadeOutMSec = Math.Max(0, fadeOutMsec);
        }

        public int getFadeIn()
        {
            return _FadeInMSec;
        }

        public int getFadeOut()
        {
            return _FadeOutMSec;
        }

        public float getWeight()
        {
            return _Weight;
        }

        /// <summary>
        /// Length of one play in milliseconds; -1 plays until faded out.
        /// </summary>
        public abstract int getDurationMSec();

        /// <summary>
        /// Writes the motion's values at elapsedMSec into the model, blended by weight.
        /// </summary>
        public abstract void Apply(Live2DModelUnity model, long elapsedMSec, float weight);
    }

    public class Live2DMotion : AMotion
    {
        private float _Fps = 30f;
        private int _FrameCount;
        private readonly List<KeyValuePair<string, float[]>> _Tracks = new List<KeyValuePair<string, float[]>>();

        /// <summary>
        /// Parses .mtn text: "$fps=30", "$fadein=ms", "$fadeout=ms", "ID=v,v,..." per
        /// parameter, "#" comments; other lines are skipped.
        /// </summary>
        public static Live2DMotion loadMotion(byte[] buf)
        {
            var motion = new Live2DMotion();
            string text = buf == null ? string.Empty : Encoding.UTF8.GetString(buf).TrimStart('\uFEFF');
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.Length == 0 || line[0] == '#' || eq <= 0)
                {
                    continue;
                }
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                if (key[0] == '$')
                {
                    float number;
                    if (!float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    {
                        continue;
                    }
                    switch (key.ToLowerInvariant())
                    {
                        case "$fps":
                            if (number > 0f)
                            {
                                motion._Fps = number;
                            }
                            break;
                        case "$fadein":
                            motion.setFadeIn((int)number);
                            break;
                        case "$fadeout":
                            motion.setFadeOut((int)number);
                            break;
                    }
                    continue;
                }
                var values = new List<float>();
                foreach (string item in value.Split(','))
                {
                    float v;
                    if (float.TryParse(item.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    {
                        values.Add(v);
                    }
                }
                if (values.Count > 0)
                {
                    motion._Tracks.Add(new KeyValuePair<string, float[]>(key, values.ToArray()));
                    motion._FrameCount = Math.Max(motion._FrameCount, values.Count);
                }
            }
            return motion;
        }

        public override int getDurationMSec()
        {
            return (int)(_FrameCount * 1000f / _Fps);
        }

        public override void Apply(Live2DModelUnity model, long elapsedMSec, float weight)
        {
            float frame = elapsedMSec * _Fps / 1000f;
            int i = (int)Math.Floor(frame);
            float t = frame - i;
            foreach (KeyValuePair<string, float[]> track in _Tracks)
            {
                float[] v = track.Value;
                int last = v.Length - 1;
                float a = v[Math.Min(Math.Max(i, 0), last)];
                float b = v[Math.Min(Math.Max(i + 1, 0), last)];
                model.setParamFloat(track.Key, a + (b - a) * t, weight);
            }
        }
    }
}
