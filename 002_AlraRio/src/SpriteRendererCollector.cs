using UnityEngine;

/// <summary>
/// Caches the SpriteRenderers under its object (itself included, inactive ones too), gathered on
/// first use; Reset forgets them after the hierarchy changed.
/// </summary>
public class SpriteRendererCollector : MonoBehaviour
{
    private SpriteRenderer[] _SpriteRenderers;

    public SpriteRenderer[] spriteRenderers
    {
        get
        {
            if (_SpriteRenderers == null)
            {
                _SpriteRenderers = GetComponentsInChildren<SpriteRenderer>(true);
            }
            return _SpriteRenderers;
        }
    }

    public void Reset()
    {
        _SpriteRenderers = null;
    }
}
