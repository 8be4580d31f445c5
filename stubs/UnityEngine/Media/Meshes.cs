// Stand-in for UnityEngine meshes and renderers (Mesh, MeshFilter, Renderer kinds, Sprite): data only, nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    /// <summary>Vertex data; the array getters hand back copies, as Unity's do.</summary>
    public sealed class Mesh : Object
    {
        private Vector3[] _Vertices = new Vector3[0];
        private Vector3[] _Normals = new Vector3[0];
        private Vector2[] _Uv = new Vector2[0];
        private List<int[]> _SubMeshes = new List<int[]> { new int[0] };
        private Bounds _Bounds;

        public Mesh()
        {
        }

        public Vector3[] vertices
        {
            get { return (Vector3[])_Vertices.Clone(); }
            set { _Vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; RecalculateBounds(); }
        }

        public Vector3[] normals
        {
            get { return (Vector3[])_Normals.Clone(); }
            set { _Normals = value != null ? (Vector3[])value.Clone() : new Vector3[0]; }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])_Uv.Clone(); }
            set { _Uv = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
        }

        public int[] triangles
        {
            get
            {
                var all = new List<int>();
                foreach (int[] sub in _SubMeshes)
                {
                    all.AddRange(sub);
                }
                return all.ToArray();
            }
            set
            {
                // Bounds stay as they were, unlike Unity, which recalculates the bounding volume
                // when triangles are assigned; indices are not checked against the vertex count
                // either, where Unity reports out-of-range indices.
                _SubMeshes = new List<int[]> { value != null ? (int[])value.Clone() : new int[0] };
            }
        }

        public Bounds bounds
        {
            get { return _Bounds; }
            set { _Bounds = value; }
        }

        public void Clear()
        {
            Clear(true);
        }

        /// <summary>
        /// keepVertexLayout is ignored here and every array and the bounds are always emptied,
        /// whereas in Unity the flag decides whether the vertex attribute layout is kept.
        /// </summary>
        public void Clear(bool keepVertexLayout)
        {
            _Vertices = new Vector3[0];
            _Normals = new Vector3[0];
            _Uv = new Vector2[0];
            _SubMeshes = new List<int[]> { new int[0] };
            _Bounds = new Bounds();
        }

        public void RecalculateBounds()
        {
            if (_Vertices.Length == 0)
            {
                _Bounds = new Bounds();
                return;
            }
            var b = new Bounds(_Vertices[0], Vector3.zero);
            for (int i = 1; i < _Vertices.Length; i++)
            {
                b.Encapsulate(_Vertices[i]);
            }
            _Bounds = b;
        }

        /// <summary>
        /// Only positions, UVs and triangles are merged, so the result has no normals, unlike
        /// Unity, which combines normals as well; MeshFilter.mesh copies the normals over
        /// afterwards for that reason.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var verts = new List<Vector3>();
            var uvs = new List<Vector2>();
            var subs = new List<int[]>();
            var merged = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null)
                {
                    continue;
                }
                int baseIndex = verts.Count;
                foreach (Vector3 v in ci.mesh._Vertices)
                {
                    verts.Add(useMatrices ? ci.transform.MultiplyPoint3x4(v) : v);
                }
                uvs.AddRange(ci.mesh._Uv.Length == ci.mesh._Vertices.Length ? ci.mesh._Uv : new Vector2[ci.mesh._Vertices.Length]);
                int[] tris = ci.mesh._SubMeshes[Math.Min(ci.subMeshIndex, ci.mesh._SubMeshes.Count - 1)];
                var shifted = Array.ConvertAll(tris, t => t + baseIndex);
                if (mergeSubMeshes)
                {
                    merged.AddRange(shifted);
                }
                else
                {
                    subs.Add(shifted);
                }
            }
            Clear();
            vertices = verts.ToArray();
            _Uv = uvs.ToArray();
            _SubMeshes = mergeSubMeshes ? new List<int[]> { merged.ToArray() } : (subs.Count > 0 ? subs : new List<int[]> { new int[0] });
        }
    }

    public class MeshFilter : Component
    {
        private Mesh _SharedMesh;
        private bool _OwnsMesh;

        internal override void OnAfterClone()
        {
            _OwnsMesh = false;
        }

        /// <summary>The filter's own mesh: a copy of the shared one made at the first read (or a new one).</summary>
        public Mesh mesh
        {
            get
            {
                if (_SharedMesh == null)
                {
                    _SharedMesh = new Mesh();
                    _OwnsMesh = true;
                }
                else if (!_OwnsMesh)
                {
                    Mesh copy = new Mesh();
                    copy.name = _SharedMesh.name + " Instance";
                    copy.CombineMeshes(new[] { new CombineInstance { mesh = _SharedMesh, transform = Matrix4x4.identity } }, true, false);
                    copy.normals = _SharedMesh.normals;
                    _SharedMesh = copy;
                    _OwnsMesh = true;
                }
                return _SharedMesh;
            }
            set
            {
                _SharedMesh = value;
                _OwnsMesh = true;
            }
        }
    }

    /// <summary>Materials (shared, or this renderer's own copies) and visibility state.</summary>
    public class Renderer : Component
    {
        private Material[] _SharedMaterials = new Material[0];
        private bool[] _Instanced = new bool[0];
        private bool _Enabled = true;

        public bool enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }
        public bool receiveShadows { get; set; }
        public UnityEngine.Rendering.ShadowCastingMode shadowCastingMode { get; set; }
        public bool useLightProbes { get; set; }
        public UnityEngine.Rendering.ReflectionProbeUsage reflectionProbeUsage { get; set; }

        public Material sharedMaterial
        {
            get { return _SharedMaterials.Length > 0 ? _SharedMaterials[0] : null; }
            set
            {
                if (_SharedMaterials.Length == 0)
                {
                    _SharedMaterials = new Material[1];
                    _Instanced = new bool[1];
                }
                _SharedMaterials[0] = value;
                _Instanced[0] = false;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])_SharedMaterials.Clone(); }
            set
            {
                _SharedMaterials = value != null ? (Material[])value.Clone() : new Material[0];
                _Instanced = new bool[_SharedMaterials.Length];
            }
        }

        /// <summary>This renderer's own copy of the first material (made at the first read).</summary>
        public Material material
        {
            get
            {
                if (_SharedMaterials.Length == 0)
                {
                    return null;
                }
                InstanceAt(0);
                return _SharedMaterials[0];
            }
            set
            {
                sharedMaterial = value;
                _Instanced[0] = true;
            }
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < _SharedMaterials.Length; i++)
                {
                    InstanceAt(i);
                }
                return (Material[])_SharedMaterials.Clone();
            }
            set
            {
                sharedMaterials = value;
                for (int i = 0; i < _Instanced.Length; i++)
                {
                    _Instanced[i] = true;
                }
            }
        }

        private void InstanceAt(int i)
        {
            if (!_Instanced[i] && _SharedMaterials[i] != null)
            {
                var copy = new Material(_SharedMaterials[i]);
                copy.name = _SharedMaterials[i].name + " (Instance)";
                _SharedMaterials[i] = copy;
            }
            _Instanced[i] = true;
        }

        // A copy shares the materials; its own .material makes a new instance.
        internal override void OnAfterClone()
        {
            _Instanced = new bool[_SharedMaterials.Length];
        }

        internal static Bounds WorldBounds(Transform t, Bounds local)
        {
            Vector3 c = local.center, e = local.extents;
            Bounds result = new Bounds(t.TransformPoint(c), Vector3.zero);
            for (int i = 0; i < 8; i++)
            {
                var corner = new Vector3(c.x + ((i & 1) != 0 ? e.x : -e.x), c.y + ((i & 2) != 0 ? e.y : -e.y), c.z + ((i & 4) != 0 ? e.z : -e.z));
                result.Encapsulate(t.TransformPoint(corner));
            }
            return result;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public bool autodestruct { get; set; }

        /// <summary>
        /// Empty body: this stub keeps no trail points, so nothing is removed, unlike Unity, where
        /// Clear removes every point of the trail.
        /// </summary>
        public void Clear()
        {
        }
    }

    public enum SpriteMeshType { FullRect = 0, Tight = 1 }

    public sealed class Sprite : Object
    {
        private Texture2D _Texture;
        private Vector2 _Pivot;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, Vector4.zero);
        }

        /// <summary>
        /// pixelsPerUnit, extrude, meshType and border are ignored and the rect is not kept; only
        /// the texture and the pivot (normalized pivot times rect size, in pixels) are stored,
        /// unlike Unity's Sprite, which keeps all of these.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            var s = new Sprite();
            s._Texture = texture;
            s._Pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            s.name = texture != null ? texture.name : "";
            return s;
        }

        public Texture2D texture { get { return _Texture; } }
        public Vector2 pivot { get { return _Pivot; } }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
    }
}
