using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Caches the effect components under its object (itself included, inactive ones too), each
/// list gathered on first use, so the particle and animation helpers in Util do not search the
/// hierarchy on every call. Reset forgets the lists after the hierarchy changed. Materials handed
/// to AddMaterialToDestroy (per-renderer copies) are destroyed with the collector.
/// </summary>
public class ComponentCollector : MonoBehaviour
{
    private SpriteRenderer[] _SpriteRenderers;
    private ParticleSystem[] _ParticleSystems;
    private Animator[] _Animators;
    private TrailRenderer[] _TrailRenders;
    private AudioSource[] _AudioSources;
    private readonly List<Material> _MaterialsToDestroy = new List<Material>();

    public SpriteRenderer[] spriteRenderers
    {
        get { return Collect(ref _SpriteRenderers); }
    }

    public ParticleSystem[] particleSystems
    {
        get { return Collect(ref _ParticleSystems); }
    }

    public Animator[] animators
    {
        get { return Collect(ref _Animators); }
    }

    /// <summary>
    /// The cached array itself: a caller may replace entries (Util.PlayParticleSystems swaps in
    /// copies of the trails) and later calls see them.
    /// </summary>
    public TrailRenderer[] trailRenders
    {
        get { return Collect(ref _TrailRenders); }
    }

    public AudioSource[] audioSources
    {
        get { return Collect(ref _AudioSources); }
    }

    /// <summary>
    /// The lists are gathered again on next use; the materials to destroy are kept.
    /// </summary>
    public void Reset()
    {
        _SpriteRenderers = null;
        _ParticleSystems = null;
        _Animators = null;
        _TrailRenders = null;
        _AudioSources = null;
    }

    /// <summary>
    /// Each material is kept once however often it is added.
    /// </summary>
    public void AddMaterialToDestroy(Material material)
    {
        if (material != null && !_MaterialsToDestroy.Contains(material))
        {
            _MaterialsToDestroy.Add(material);
        }
    }

    /// <summary>
    /// The cached array, gathered first when there is none yet.
    /// </summary>
    private T[] Collect<T>(ref T[] cache) where T : Component
    {
        if (cache == null)
        {
            cache = GetComponentsInChildren<T>(true);
        }
        return cache;
    }

    void OnDestroy()
    {
        foreach (var material in _MaterialsToDestroy)
        {
            if (material != null)
            {
                Destroy(material);
            }
        }
        _MaterialsToDestroy.Clear();
    }
}
