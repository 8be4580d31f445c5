// Stand-in for NGUI (UIDrawCall): one per drawing widget, holding its render queue and material copy; no mesh.
using System.Collections.Generic;
using UnityEngine;

public class UIDrawCall
{
    public enum Clipping
    {
        None = 0,
        TextureMask = 1,
        SoftClip = 3,
        ConstrainButDontClip = 4,
    }

    static readonly List<UIDrawCall> _Active = new List<UIDrawCall>();

    UIWidget _Widget;
    Material _DynamicMaterial;
    Material _DynamicSource;

    /// <summary>
    /// 3000 plus the widget's render id, set by the panels' sort.
    /// </summary>
    public int renderQueue = 3000;

    public UIDrawCall(UIWidget widget)
    {
        _Widget = widget;
        _Active.Add(this);
    }

    /// <summary>
    /// The material the draw call renders with: a copy of the widget's material (or one made from its
    /// shader and texture), made again when the widget's material changes.
    /// </summary>
    public Material dynamicMaterial
    {
        get
        {
            if (_Widget == null)
            {
                return null;
            }
            Material source = _Widget.material;
            if (_DynamicMaterial == null || source != _DynamicSource)
            {
                DestroyMaterial();
                _DynamicSource = source;
                if (source != null)
                {
                    _DynamicMaterial = new Material(source);
                }
                else if (_Widget.shader != null)
                {
                    _DynamicMaterial = new Material(_Widget.shader);
                    _DynamicMaterial.mainTexture = _Widget.mainTexture;
                }
            }
            return _DynamicMaterial;
        }
    }

    public bool isActive
    {
        get { return _Widget != null && _Widget.isActiveAndEnabled; }
    }

    void DestroyMaterial()
    {
        if (_DynamicMaterial != null)
        {
            Object.DestroyImmediate(_DynamicMaterial);
            _DynamicMaterial = null;
        }
    }

    internal void Release()
    {
        DestroyMaterial();
        _Active.Remove(this);
        _Widget = null;
    }

    /// <summary>
    /// Drops the draw calls of widgets that were destroyed.
    /// </summary>
    public static void CompactInactive()
    {
        for (int i = _Active.Count - 1; i >= 0; --i)
        {
            UIDrawCall dc = _Active[i];
            if (dc._Widget == null)
            {
                dc.DestroyMaterial();
                _Active.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Also releases the draw calls of widgets that are no longer active; they get new ones when they
    /// draw again.
    /// </summary>
    public static void ReleaseInactive()
    {
        for (int i = _Active.Count - 1; i >= 0; --i)
        {
            UIDrawCall dc = _Active[i];
            if (!dc.isActive)
            {
                if (dc._Widget != null && dc._Widget.drawCall == dc)
                {
                    dc._Widget.drawCall = null;
                }
                dc.DestroyMaterial();
                _Active.RemoveAt(i);
            }
        }
    }
}
