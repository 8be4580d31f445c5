using UnityEngine;

/// <summary>
/// Instantiates SpriteStudio prefabs so that every copy shares the same animation data reference as
/// the source prefab.
/// </summary>
public class AssetGameObjectInstantier_SS : AssetGameObjectInstantiater
{
    Script_SpriteStudio_AnimationReferenced _AnimRef;
    Script_SpriteStudio_PartsRoot _PartsRoot;

    public override void Destroy()
    {
        _AnimRef = null;
        _PartsRoot = null;
    }

    public override GameObject Instantiate()
    {
        if (GoRes == null)
        {
            return null;
        }

        if (_AnimRef == null)
        {
            _PartsRoot = GoRes.GetComponent<Script_SpriteStudio_PartsRoot>();
            if (_PartsRoot != null)
            {
                _AnimRef = _PartsRoot.SpriteStudioDataReferenced;
            }
        }

        if (_PartsRoot != null)
        {
            // The prefab's reference is cleared before cloning so the copy does not duplicate the
            // data, then the cached reference is put back on the prefab and assigned to the copy.
            _PartsRoot.SpriteStudioDataReferenced = null;
        }

        GameObject go = Object.Instantiate<GameObject>(GoRes);
        if (_PartsRoot != null)
        {
            _PartsRoot.SpriteStudioDataReferenced = _AnimRef;
        }
        var partsRoot = go.GetComponent<Script_SpriteStudio_PartsRoot>();
        if (partsRoot != null)
        {
            partsRoot.SpriteStudioDataReferenced = _AnimRef;
        }
        return go;
    }
}
