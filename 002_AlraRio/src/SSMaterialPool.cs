/*
 * Hands out copies of source materials, keyed by the original material. AllocMaterial returns the
 * next copy for a key and clones a new one only when every existing copy has been handed out.
 * Reset rewinds every key's index so the same copies are reused. Clear destroys every copy and
 * drops the map, so Reset must run after construction or Clear before AllocMaterial or either
 * Replace method, because those read the map directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class SSMaterialPool
{
    private class PoolItem
    {
        public List<Material> materials;
        /// <summary>
        /// Number of copies handed out since the last Reset; entries below it are in use and
        /// entries at or above it are free.
        /// </summary>
        public int curIndex;

        public void Reset()
        {
            curIndex = 0;
        }

        public void Clear()
        {
            int maxCount = materials.Count;
            for (int i = 0; i < maxCount; i++)
            {
                Material mat = materials[i];
                Object.DestroyImmediate(mat);
            }
            materials.Clear();
            curIndex = 0;
        }
    }

    private Dictionary<Material, PoolItem> _MaterialPool = null;

    public void Clear()
    {
        if (_MaterialPool != null)
        {
            Dictionary<Material, PoolItem>.Enumerator iter = _MaterialPool.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.Value.Clear();
            }
            _MaterialPool = null;
        }
    }

    public void Reset()
    {
        if (_MaterialPool == null)
        {
            _MaterialPool = new Dictionary<Material, PoolItem>();
        }

        Dictionary<Material, PoolItem>.Enumerator iter = _MaterialPool.GetEnumerator();
        while (iter.MoveNext())
        {
            iter.Current.Value.Reset();
        }
    }

#region public method
    public void ReplaceTextureForMaterial(Material originMat, Texture tex)
    {
        PoolItem p;
        // Applies to every copy of the original, including copies not handed out since the last
        // Reset.
        if (_MaterialPool.TryGetValue(originMat, out p))
        {
            int c = p.materials.Count;
            for (int i = 0; i < c; i++)
            {
                Material m = p.materials[i];
                m.mainTexture = tex;
            }
        }
    }

    public void ReplaceShaderForMaterial(Material originMat, Shader shader)
    {
        PoolItem p;
        if (_MaterialPool.TryGetValue(originMat, out p))
        {
            int c = p.materials.Count;
            for (int i = 0; i < c; i++)
            {
                Material m = p.materials[i];
                m.shader = shader;
            }
        }
    }

    public Material AllocMaterial(Material originalMat)
    {
        PoolItem pool;
        if (!_MaterialPool.TryGetValue(originalMat, out pool))
        {
            pool = new PoolItem();
            pool.materials = new List<Material>();
            _MaterialPool[originalMat] = pool;
        }

        // Example: with 2 copies and curIndex 2, a third copy is cloned from originalMat and
        // curIndex becomes 3; after Reset the same three copies come back in order.
        if (pool.curIndex >= pool.materials.Count)
        {
            pool.materials.Add(new Material(originalMat));
        }
        return pool.materials[pool.curIndex++];
    }
#endregion
}
