/*
 * Wraps one animation entry of shared SpriteStudio data and holds a reference count on that data.
 * Initialize adds the reference and Destroy releases it once, clearing the field so a second
 * Destroy does nothing.
 */
using UnityEngine;
using Library_SpriteStudio;

public class SSAnimation
{
    public Script_SpriteStudio_AnimationReferenced AnimRef
    {
        get{ return _AnimRef; }
    }

    public void Destroy()
    {
        if (_AnimRef != null)
        {
            _AnimRef.ReleaseRef();
            _AnimRef = null;
        }
    }

    public void Initialize(Script_SpriteStudio_AnimationReferenced animRef, AnimationData animData, int animIndex)
    {
        _AnimRef = animRef;
        AnimData = animData;
        AnimInfo = animRef.ListInformationAnimation[animIndex];
        AnimIndex = animIndex;
        _AnimRef.AddRef();
    }

    public string Name
    {
        // Empty string when no information was set.
        get{ return AnimInfo == null ? string.Empty : AnimInfo.Name; }
    }

    Script_SpriteStudio_AnimationReferenced _AnimRef;
    public AnimationData AnimData;
    public AnimationInformationPlay AnimInfo;
    public int AnimIndex;
}
