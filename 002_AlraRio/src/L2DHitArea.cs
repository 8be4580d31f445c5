using System;
using System.Collections;
using System.Collections.Generic;
using live2d;
using UnityEngine;

/// <summary>
/// Tap areas of a Live2D model: each area name (a HitAreaType name, any case) maps to the id of a
/// draw data whose box on the canvas is the area. Points are canvas coordinates, as the model
/// draws them; Initialize binds the model whose drawn boxes are tested.
/// </summary>
[CustomLuaClass]
public class L2DHitArea
{
    /// <summary>
    /// Lua compares these integers, so the order is fixed.
    /// </summary>
    public enum HitAreaType
    {
        None,
        Hair,
        Face,
        RightUpperArm,
        RightForeArm,
        LeftUpperArm,
        LeftForeArm,
        Chest,
        Stomach,
    }

    private Dictionary<string, string> _HitAreas = new Dictionary<string, string>();
    private Live2DModelUnity _Model;

    /// <summary>
    /// The hit area file: an object of area name to draw id, {"Face": "D_REF.FACE", ...}, or an
    /// array of {"name": area, "id": draw id}. Text that is neither gives no areas.
    /// </summary>
    public L2DHitArea(string json)
    {
        object data = null;
        try
        {
            data = MiniJSON.Json.Deserialize(json);
        }
        catch (Exception e)
        {
            Debug.LogError("L2DHitArea: bad hit area file " + e.Message);
        }

        var dict = data as IDictionary;
        if (dict != null)
        {
            foreach (DictionaryEntry entry in dict)
            {
                var drawId = entry.Value as string;
                if (drawId != null)
                {
                    _HitAreas[entry.Key.ToString()] = drawId;
                }
            }
            return;
        }

        var list = data as IList;
        if (list != null)
        {
            foreach (object item in list)
            {
                var area = item as IDictionary;
                if (area == null)
                {
                    continue;
                }
                var name = area["name"] as string;
                var drawId = area["id"] as string;
                if (name != null && drawId != null)
                {
                    _HitAreas[name] = drawId;
                }
            }
        }
    }

    /// <summary>
    /// A copy of the given map of area name to draw id.
    /// </summary>
    public L2DHitArea(Dictionary<string, string> hitAreas)
    {
        HitAreas = hitAreas;
    }

    /// <summary>
    /// Area name to draw id. Setting it copies the map; null clears it.
    /// </summary>
    public Dictionary<string, string> HitAreas
    {
        get { return _HitAreas; }
        set { _HitAreas = value == null ? new Dictionary<string, string>() : new Dictionary<string, string>(value); }
    }

    [DoNotToLua]
    public void Initialize(Live2DModelUnity model)
    {
        _Model = model;
    }

    /// <summary>
    /// The first area, in the order of the file, whose box holds the point and whose name is a
    /// HitAreaType; None when there is none or no model.
    /// </summary>
    public HitAreaType IsHit(Vector2 canvasPoint)
    {
        foreach (var pair in _HitAreas)
        {
            HitAreaType type;
            if (!TryParseArea(pair.Key, out type))
            {
                continue;
            }
            if (hitTestSimple(pair.Value, canvasPoint))
            {
                return type;
            }
        }
        return HitAreaType.None;
    }

    /// <summary>
    /// True when the point lies in the bounding box of the draw data (edges included).
    /// </summary>
    public bool hitTestSimple(string drawId, Vector2 canvasPoint)
    {
        float left, top, right, bottom;
        if (!getSimpleRect(drawId, out left, out top, out right, out bottom))
        {
            return false;
        }
        return left <= canvasPoint.x && canvasPoint.x <= right && top <= canvasPoint.y && canvasPoint.y <= bottom;
    }

    /// <summary>
    /// The bounding box of the draw data's transformed points: left and right are the smallest and
    /// largest x, top and bottom the smallest and largest y. False (and zeros) when there is no
    /// model or no such draw data.
    /// </summary>
    public bool getSimpleRect(string drawId, out float left, out float top, out float right, out float bottom)
    {
        left = top = right = bottom = 0f;
        if (_Model == null || string.IsNullOrEmpty(drawId))
        {
            return false;
        }
        int index = _Model.getDrawDataIndex(drawId);
        if (index < 0)
        {
            return false;
        }
        float[] points = _Model.getTransformedPoints(index);
        if (points == null || points.Length < 2)
        {
            return false;
        }

        left = right = points[0];
        top = bottom = points[1];
        // Points are x, y pairs.
        for (int i = 2; i + 1 < points.Length; i += 2)
        {
            float x = points[i];
            float y = points[i + 1];
            if (x < left) left = x;
            if (x > right) right = x;
            if (y < top) top = y;
            if (y > bottom) bottom = y;
        }
        return true;
    }

    private static bool TryParseArea(string name, out HitAreaType type)
    {
        type = HitAreaType.None;
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }
        try
        {
            type = (HitAreaType)Enum.Parse(typeof(HitAreaType), name, true);
        }
        catch (ArgumentException)
        {
            return false;
        }
        // Numeric names parse too; only the named areas count.
        return type != HitAreaType.None && Enum.IsDefined(typeof(HitAreaType), type) && !char.IsDigit(name[0]);
    }
}
