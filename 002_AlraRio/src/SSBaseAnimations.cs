/*
 * Keeps a name-to-SSAnimation map built from a parts root's referenced SpriteStudio data.
 * ResetAnimationMap fills it with one entry per animation, each holding its own reference on the
 * data. Clear destroys every entry, so those references are released before the map is emptied.
 */
using System.Collections.Generic;
using UnityEngine;
using Library_SpriteStudio;

public class SSBaseAnimations
{
    bool HasAnimation(string strAnimName)
    {
        return _AnimationMap == null ? false : _AnimationMap.ContainsKey(strAnimName);
    }

    public SSAnimation GetAnimation(string strAnimName)
    {
        SSAnimation animation = null;
        if(_AnimationMap != null)
            _AnimationMap.TryGetValue(strAnimName, out animation);
        return animation;
    }

    /// <summary>
    /// Returns the internal map itself. Animation names must be unique, since Dictionary.Add throws
    /// on a repeated key; a null parts root, or one without referenced data, leaves the map empty.
    /// </summary>
    public Dictionary<string, SSAnimation> ResetAnimationMap(Script_SpriteStudio_PartsRoot partsRoot)
    {
        if (_AnimationMap == null)
        {
            _AnimationMap = new Dictionary<string, SSAnimation>();
        }
        else
        {
            Clear();
        }
        
        if (partsRoot != null && partsRoot.SpriteStudioDataReferenced != null)
        {
            var aniData = partsRoot.SpriteStudioDataReferenced.DataGetNode(partsRoot.ID);
            int length = partsRoot.SpriteStudioDataReferenced.ListInformationAnimation.Length;
            for (int i = 0; i < length; ++i)
            {
                var animInfo = partsRoot.SpriteStudioDataReferenced.ListInformationAnimation[i];
                var ssAnim = new SSAnimation();
                ssAnim.Initialize(partsRoot.SpriteStudioDataReferenced, aniData, i);
                _AnimationMap.Add(animInfo.Name, ssAnim);
            }
        }
        return _AnimationMap;
    }

    public void Clear()
    {
        if (_AnimationMap != null)
        {
            var e = _AnimationMap.GetEnumerator();
            for (; e.MoveNext(); )
            {
                e.Current.Value.Destroy();
            }
            _AnimationMap.Clear();
        }
    }

    /// <summary>
    /// After this the map is null, and GetAnimation returns null until ResetAnimationMap builds a
    /// new one.
    /// </summary>
    public void Destory()
    {
        Clear();
        _AnimationMap = null;
    }

    Dictionary<string, SSAnimation> _AnimationMap;
}
