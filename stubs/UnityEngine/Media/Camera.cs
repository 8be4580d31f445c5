// Stand-in for UnityEngine.Camera and WebCamTexture: projection maths, Render() sending OnRenderObject, a phone's two cameras.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }

    /// <summary>
    /// Projection from the transform's position and rotation (scale ignored), orthographic or perspective,
    /// into pixelRect. Render() clears the target texture and calls OnRenderObject on the enabled behaviours
    /// of active objects whose layer is in cullingMask, with Camera.current set. Every enabled camera of the
    /// scene renders once per frame after LateUpdate, in depth order.
    /// </summary>
    public class Camera : Behaviour
    {
        private static Camera _Current;
        private static bool _Hooked;
        private float _Aspect = -1f;
        private Rect _Rect = new Rect(0f, 0f, 1f, 1f);

        public Camera()
        {
            if (!_Hooked)
            {
                _Hooked = true;
                EngineHost.OnAfterLateUpdate += RenderAllCameras;
            }
        }

        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);
        public int cullingMask { get; set; } = -1;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float fieldOfView { get; set; } = 60f;
        public float depth { get; set; }
        public RenderTexture targetTexture { get; set; }
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public TransparencySortMode transparencySortMode { get; set; }

        public static Camera current
        {
            get { return _Current != null ? _Current : null; }
        }

        /// <summary>The first enabled camera tagged "MainCamera" on an active scene object.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in SceneCameras())
                {
                    if (c.CompareTag("MainCamera"))
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public static Camera[] allCameras
        {
            get { return SceneCameras().ToArray(); }
        }

        private static List<Camera> SceneCameras()
        {
            var result = new List<Camera>();
            foreach (Object o in ObjectRegistry.FindObjectsOfType(typeof(Camera), false))
            {
                var c = (Camera)o;
                if (c.enabled)
                {
                    result.Add(c);
                }
            }
            result.Sort((a, b) => a.depth.CompareTo(b.depth));
            return result;
        }

        public Rect rect
        {
            get { return _Rect; }
            set { _Rect = value; }
        }

        private float TargetWidth
        {
            get { return targetTexture != null ? targetTexture.width : Screen.width; }
        }

        private float TargetHeight
        {
            get { return targetTexture != null ? targetTexture.height : Screen.height; }
        }

        public Rect pixelRect
        {
            get
            {
                float w = TargetWidth, h = TargetHeight;
                return new Rect(_Rect.x * w, _Rect.y * h, _Rect.width * w, _Rect.height * h);
            }
            set
            {
                float w = TargetWidth, h = TargetHeight;
                _Rect = new Rect(w > 0 ? value.x / w : 0f, h > 0 ? value.y / h : 0f, w > 0 ? value.width / w : 0f, h > 0 ? value.height / h : 0f);
            }
        }

        public float aspect
        {
            get
            {
                if (_Aspect > 0f)
                {
                    return _Aspect;
                }
                Rect r = pixelRect;
                return r.height > 0f ? r.width / r.height : 1f;
            }
            set { _Aspect = value; }
        }

        // Camera space here: x right, y up, z forward (distance in front of the camera).
        private Vector3 ToCameraSpace(Vector3 world)
        {
            return Quaternion.Inverse(transform.rotation) * (world - transform.position);
        }

        private Vector3 FromCameraSpace(Vector3 local)
        {
            return transform.position + transform.rotation * local;
        }

        // Normalised device x/y in [-1, 1] over the view, z kept as the distance.
        private Vector3 CameraToNdc(Vector3 c)
        {
            if (orthographic)
            {
                float h = orthographicSize;
                return new Vector3(c.x / (h * aspect), c.y / h, c.z);
            }
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float z = Math.Abs(c.z) > 1e-6f ? c.z : 1e-6f;
            return new Vector3(c.x / (z * t * aspect), c.y / (z * t), c.z);
        }

        private Vector3 NdcToCamera(float nx, float ny, float z)
        {
            if (orthographic)
            {
                float h = orthographicSize;
                return new Vector3(nx * h * aspect, ny * h, z);
            }
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector3(nx * z * t * aspect, ny * z * t, z);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 n = CameraToNdc(ToCameraSpace(position));
            return new Vector3((n.x + 1f) * 0.5f, (n.y + 1f) * 0.5f, n.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return FromCameraSpace(NdcToCamera(position.x * 2f - 1f, position.y * 2f - 1f, position.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.width != 0f ? (position.x - r.x) / r.width : 0f, r.height != 0f ? (position.y - r.y) / r.height : 0f, position.z);
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            if (orthographic)
            {
                return new Ray(origin, transform.forward);
            }
            return new Ray(origin, origin - transform.position);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }

        public void Render()
        {
            Camera previous = _Current;
            _Current = this;
            try
            {
                // Skybox clears to backgroundColor because no skybox is drawn here. With no
                // targetTexture nothing is cleared at all, while Unity clears the screen.
                if (targetTexture != null && (clearFlags == CameraClearFlags.SolidColor || clearFlags == CameraClearFlags.Skybox))
                {
                    targetTexture.Clear(backgroundColor);
                }
                if (gameObject != null)
                {
                    SendToEnabled(gameObject, t => t.OnPreRender);
                }
                // Only OnPreRender, OnRenderObject and OnPostRender are sent, and no renderer
                // draws geometry into targetTexture as Unity's camera does.
                foreach (GameObject go in ObjectRegistry.SceneObjects())
                {
                    if (go.activeInHierarchy && (cullingMask & (1 << go.layer)) != 0)
                    {
                        SendToEnabled(go, t => t.OnRenderObject);
                    }
                }
                if (gameObject != null)
                {
                    SendToEnabled(gameObject, t => t.OnPostRender);
                }
            }
            finally
            {
                _Current = previous;
            }
        }

        private static void SendToEnabled(GameObject go, Func<MessageTable, MethodInfo> message)
        {
            foreach (Component c in go.GetComponents<MonoBehaviour>())
            {
                var mb = (MonoBehaviour)c;
                if (!mb.enabled)
                {
                    continue;
                }
                MethodInfo m = message(mb.MessageMethods);
                if (m != null)
                {
                    EngineHost.Invoke(mb, m, null);
                }
            }
        }

        private static void RenderAllCameras()
        {
            foreach (Camera c in SceneCameras())
            {
                if (c != null && c.enabled && c.gameObject.activeInHierarchy)
                {
                    c.Render();
                }
            }
        }
    }

    public enum TransparencySortMode { Default = 0, Perspective = 1, Orthographic = 2 }

    public struct WebCamDevice
    {
        public string name { get; internal set; }
    }

    /// <summary>A phone's back and front cameras: Play, Pause and Stop set isPlaying; the picture is blank.</summary>
    public sealed class WebCamTexture : Texture
    {
        public WebCamTexture() : this("", 0, 0, 0)
        {
        }

        public WebCamTexture(string deviceName) : this(deviceName, 0, 0, 0)
        {
        }

        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
        {
            this.deviceName = deviceName;
            this.requestedWidth = requestedWidth;
            this.requestedHeight = requestedHeight;
            this.requestedFPS = requestedFPS;
            // The size stays at the requested size, or 16 when none is given, even after Play.
            // Unity reports 16 by 16 only until the first frame arrives and then gives the
            // camera's real resolution.
            _Width = requestedWidth > 0 ? requestedWidth : 16;
            _Height = requestedHeight > 0 ? requestedHeight : 16;
        }

        public static WebCamDevice[] devices
        {
            // Always the same two devices. Unity lists the devices actually present, which may be
            // none.
            get { return new[] { new WebCamDevice { name = "Back Camera" }, new WebCamDevice { name = "Front Camera" } }; }
        }

        public string deviceName { get; set; }
        public int requestedWidth { get; set; }
        public int requestedHeight { get; set; }
        public float requestedFPS { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
