// Stand-in for NGUI (UICamera): turns Input (mouse button 0 or touches) into NGUI messages sent to the top
// BoxCollider under the touch (by render order: panel, then widget depth), with the game's raycast
// depress/force-enable counters, screen-resize notice and Notify.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum ControlScheme
    {
        Mouse,
        Touch,
        Controller,
    }

    /// <summary>
    /// One pointer: the mouse (id -1) or a finger (its fingerId). Positions are screen pixels.
    /// </summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public Camera pressedCam;
        public GameObject last;
        public GameObject current;
        public GameObject pressed;
        public GameObject dragged;
        public GameObject lastClicked;
        public float pressTime;
        public float clickTime;
        public bool pressStarted;
        public bool dragStarted;
        public float pressure;
    }

    public delegate void OnScreenResize();

    /// <summary>
    /// Raised when the screen size changes (checked every frame).
    /// </summary>
    public static OnScreenResize onScreenResize;

    public static List<UICamera> list = new List<UICamera>();

    /// <summary>
    /// The pointer of the event being delivered, or the last one (never null).
    /// </summary>
    public static MouseOrTouch currentTouch = new MouseOrTouch();
    public static int currentTouchID = -100;
    public static Camera currentCamera;
    public static ControlScheme currentScheme = ControlScheme.Mouse;

    /// <summary>
    /// World point of the last touch: where it hit the collider, or the touch on the camera's plane.
    /// </summary>
    public static Vector3 lastWorldPosition = Vector3.zero;

    /// <summary>
    /// Screen position of the last touch.
    /// </summary>
    public static Vector2 lastTouchPosition = Vector2.zero;

    public static GameObject hoveredObject;
    public static bool isDragging = false;

    public bool useMouse = true;
    public bool useTouch = true;
    public bool allowMultiTouch = true;
    public LayerMask eventReceiverMask = -1;
    public float mouseDragThreshold = 4f;
    public float mouseClickThreshold = 10f;
    public float touchDragThreshold = 40f;
    public float touchClickThreshold = 40f;

    /// <summary>
    /// Two clicks on the same object closer than this (seconds) make a double click.
    /// </summary>
    public static float doubleClickTime = 0.35f;

    static int s_DepressCount;
    static int s_ForceEnableCount;
    static GameObject s_Selected;
    static int s_ProcessedFrame = -1;
    static int s_ScreenWidth = -1;
    static int s_ScreenHeight = -1;
    static readonly MouseOrTouch s_Mouse = new MouseOrTouch();
    static readonly Dictionary<int, MouseOrTouch> s_Touches = new Dictionary<int, MouseOrTouch>();
    static bool s_MouseSeen;

    [NonSerialized] Camera _Camera;

    public Camera cachedCamera
    {
        get
        {
            if (_Camera == null)
            {
                _Camera = GetComponent<Camera>();
            }
            return _Camera;
        }
    }

    #region The game's input blocking

    /// <summary>
    /// Blocks touches (a window is loading); balanced by DecRaycastDepressCount.
    /// </summary>
    public static void IncRaycastDepressCount()
    {
        ++s_DepressCount;
    }

    public static void DecRaycastDepressCount()
    {
        if (s_DepressCount > 0)
        {
            --s_DepressCount;
        }
    }

    /// <summary>
    /// Lets touches through even while blocked (a dialog is open); balanced by DecRaycastForceEnableCount.
    /// </summary>
    public static void IncRaycastForceEnableCount()
    {
        ++s_ForceEnableCount;
    }

    public static void DecRaycastForceEnableCount()
    {
        if (s_ForceEnableCount > 0)
        {
            --s_ForceEnableCount;
        }
    }

    public static int raycastForceEnableCount
    {
        get { return s_ForceEnableCount; }
    }

    /// <summary>
    /// True while touches are ignored: blocked at least once and not forced open.
    /// </summary>
    public static bool isRaycastDepressed
    {
        get { return s_DepressCount > 0 && s_ForceEnableCount == 0; }
    }

    #endregion

    /// <summary>
    /// The object that last got OnSelect(true); setting it sends OnSelect(false) to the old one and
    /// OnSelect(true) to the new one.
    /// </summary>
    public static GameObject selectedObject
    {
        get { return s_Selected; }
        set
        {
            if (s_Selected == value)
            {
                return;
            }
            GameObject old = s_Selected;
            s_Selected = value;
            if (old != null)
            {
                Notify(old, "OnSelect", false);
            }
            if (value != null)
            {
                Notify(value, "OnSelect", true);
            }
        }
    }

    /// <summary>
    /// Whether the object is held by the mouse or a finger.
    /// </summary>
    public static bool IsPressed(GameObject go)
    {
        if (go == null)
        {
            return false;
        }
        if (s_Mouse.pressed == go)
        {
            return true;
        }
        foreach (MouseOrTouch t in s_Touches.Values)
        {
            if (t.pressed == go)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sends a message to an active object (no error when nothing receives it). A receiver's exception
    /// is logged and does not stop input delivery.
    /// </summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy)
        {
            return;
        }
        try
        {
            if (obj == null)
            {
                go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    #region Raycast

    /// <summary>
    /// The object whose BoxCollider is on top under a screen point, through the UI cameras (highest
    /// camera depth first, a layer must be in the camera's culling mask and eventReceiverMask). The
    /// top is the highest render id (panel order, then widget depth); colliders clipped away by their
    /// panels do not count. Null while touches are blocked.
    /// </summary>
    public static GameObject Raycast(Vector2 screenPos, out Vector3 worldPos, out Camera hitCamera)
    {
        worldPos = Vector3.zero;
        hitCamera = null;
        Camera first = null;
        if (isRaycastDepressed)
        {
            return null;
        }
        // Sorted afresh: objects may have moved under other parents since the last sort.
        UIPanel.SetRenderOrderDirty();
        UIPanel.EnsureRenderOrder();
        BoxCollider[] boxes = null;
        foreach (UICamera uc in SortedCameras())
        {
            Camera cam = uc.cachedCamera;
            if (!cam.pixelRect.Contains(screenPos))
            {
                continue;
            }
            if (first == null)
            {
                first = cam;
            }
            if (boxes == null)
            {
                boxes = UnityEngine.Object.FindObjectsOfType<BoxCollider>();
            }
            int mask = cam.cullingMask & uc.eventReceiverMask.value;
            Ray ray = cam.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0f));
            GameObject best = null;
            long bestRank = long.MinValue;
            float bestDist = float.MaxValue;
            Vector3 bestPoint = Vector3.zero;
            foreach (BoxCollider box in boxes)
            {
                if (box == null || !box.enabled)
                {
                    continue;
                }
                GameObject go = box.gameObject;
                if (!go.activeInHierarchy || (mask & (1 << go.layer)) == 0)
                {
                    continue;
                }
                float dist;
                Vector3 point;
                if (!IntersectBox(ray, box, out dist, out point) || !IsVisibleInPanels(go, point))
                {
                    continue;
                }
                long rank = RaycastRank(go);
                if (rank > bestRank || (rank == bestRank && dist < bestDist))
                {
                    best = go;
                    bestRank = rank;
                    bestDist = dist;
                    bestPoint = point;
                }
            }
            if (best != null)
            {
                worldPos = bestPoint;
                hitCamera = cam;
                return best;
            }
        }
        if (first != null)
        {
            hitCamera = first;
            worldPos = first.ScreenToWorldPoint(new Vector3(screenPos.x, screenPos.y, 0f));
        }
        return null;
    }

    static List<UICamera> SortedCameras()
    {
        List<UICamera> cams = new List<UICamera>();
        foreach (UICamera uc in list)
        {
            if (uc != null && uc.isActiveAndEnabled && uc.cachedCamera != null && uc.cachedCamera.enabled)
            {
                cams.Add(uc);
            }
        }
        cams.Sort((a, b) => b.cachedCamera.depth.CompareTo(a.cachedCamera.depth));
        return cams;
    }

    /// <summary>
    /// Ray against the box in the collider's own space (so rotation and scale count); dist is along
    /// the world ray.
    /// </summary>
    static bool IntersectBox(Ray ray, BoxCollider box, out float dist, out Vector3 point)
    {
        dist = 0f;
        point = Vector3.zero;
        Transform t = box.transform;
        Vector3 o = t.InverseTransformPoint(ray.origin);
        Vector3 d = t.InverseTransformPoint(ray.origin + ray.direction) - o;
        Vector3 min = box.center - box.size * 0.5f;
        Vector3 max = box.center + box.size * 0.5f;
        float tMin = float.MinValue;
        float tMax = float.MaxValue;
        for (int axis = 0; axis < 3; ++axis)
        {
            float oa = o[axis];
            float da = d[axis];
            float lo = Mathf.Min(min[axis], max[axis]);
            float hi = Mathf.Max(min[axis], max[axis]);
            if (Mathf.Abs(da) < 1e-9f)
            {
                if (oa < lo - 1e-4f || oa > hi + 1e-4f)
                {
                    return false;
                }
                continue;
            }
            float t1 = (lo - oa) / da;
            float t2 = (hi - oa) / da;
            if (t1 > t2)
            {
                float tmp = t1;
                t1 = t2;
                t2 = tmp;
            }
            tMin = Mathf.Max(tMin, t1);
            tMax = Mathf.Min(tMax, t2);
            if (tMin > tMax + 1e-5f)
            {
                return false;
            }
        }
        float hit = tMin > float.MinValue ? tMin : 0f;
        dist = hit;
        point = ray.origin + ray.direction * hit;
        return true;
    }

    static bool IsVisibleInPanels(GameObject go, Vector3 worldPoint)
    {
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            UIPanel p = t.GetComponent<UIPanel>();
            if (p != null && p.enabled && !p.IsVisible(worldPoint))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Render id of the collider's widget (the highest of the widgets on the object, else of those
    /// under it, else of the rect above it).
    /// </summary>
    static long RaycastRank(GameObject go)
    {
        long best = -1;
        foreach (UIWidget w in go.GetComponents<UIWidget>())
        {
            if (w.enabled && w.renderID > best)
            {
                best = w.renderID;
            }
        }
        if (best >= 0)
        {
            return best;
        }
        best = NGUITools.CalculateRaycastDepth(go);
        if (best >= 0)
        {
            return best;
        }
        for (Transform t = go.transform.parent; t != null; t = t.parent)
        {
            UIRect r = t.GetComponent<UIRect>();
            if (r != null && r.enabled)
            {
                return r.renderID;
            }
        }
        return -1;
    }

    #endregion

    #region Input delivery

    protected virtual void OnEnable()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
        }
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
    }

    /// <summary>
    /// When the last UI camera goes (the app quits, or EngineHost.Reset between tests), the pointer
    /// state, selection and the raycast counters start afresh.
    /// </summary>
    protected virtual void OnDestroy()
    {
        list.Remove(this);
        foreach (UICamera uc in list)
        {
            if (uc != null)
            {
                return;
            }
        }
        list.Clear();
        s_DepressCount = 0;
        s_ForceEnableCount = 0;
        s_Selected = null;
        s_ProcessedFrame = -1;
        s_ScreenWidth = -1;
        s_ScreenHeight = -1;
        s_Touches.Clear();
        s_MouseSeen = false;
        s_Mouse.pressed = s_Mouse.dragged = s_Mouse.current = s_Mouse.last = s_Mouse.lastClicked = null;
        s_Mouse.pressStarted = s_Mouse.dragStarted = false;
        hoveredObject = null;
        isDragging = false;
        currentTouch = new MouseOrTouch();
        currentTouchID = -100;
        currentCamera = null;
    }

    protected virtual void Update()
    {
        if (s_ProcessedFrame == Time.frameCount)
        {
            return;
        }
        s_ProcessedFrame = Time.frameCount;
        CheckScreenSize();
        if (useTouch && Input.touchCount > 0)
        {
            ProcessTouches();
        }
        else if (useMouse)
        {
            ProcessMouse();
        }
    }

    static void CheckScreenSize()
    {
        int w = Screen.width;
        int h = Screen.height;
        if (w == s_ScreenWidth && h == s_ScreenHeight)
        {
            return;
        }
        bool first = s_ScreenWidth < 0;
        s_ScreenWidth = w;
        s_ScreenHeight = h;
        if (!first && onScreenResize != null)
        {
            onScreenResize();
        }
    }

    void ProcessMouse()
    {
        MouseOrTouch t = s_Mouse;
        Vector2 pos = Input.mousePosition;
        bool down = Input.GetMouseButtonDown(0);
        bool up = Input.GetMouseButtonUp(0);
        bool held = Input.GetMouseButton(0);
        bool moved = !s_MouseSeen || pos != t.pos;
        t.lastPos = s_MouseSeen ? t.pos : pos;
        t.pos = pos;
        t.delta = t.pos - t.lastPos;
        s_MouseSeen = true;
        if (!down && !up && !moved && !(held && t.pressed != null))
        {
            return;
        }
        currentScheme = ControlScheme.Mouse;
        Locate(t);
        currentTouch = t;
        currentTouchID = -1;
        if (!held && !up)
        {
            if (hoveredObject != t.current)
            {
                GameObject old = hoveredObject;
                hoveredObject = t.current;
                if (old != null)
                {
                    Notify(old, "OnHover", false);
                }
                if (t.current != null)
                {
                    Notify(t.current, "OnHover", true);
                }
            }
        }
        ProcessTouch(t, down, up, held, mouseDragThreshold, mouseClickThreshold);
        float wheel = Input.mouseScrollDelta.y;
        if (wheel != 0f && hoveredObject != null)
        {
            Notify(hoveredObject, "OnScroll", wheel);
        }
    }

    void ProcessTouches()
    {
        currentScheme = ControlScheme.Touch;
        int count = allowMultiTouch ? Input.touchCount : Math.Min(1, Input.touchCount);
        for (int i = 0; i < count; ++i)
        {
            Touch touch = Input.GetTouch(i);
            MouseOrTouch t;
            if (!s_Touches.TryGetValue(touch.fingerId, out t))
            {
                t = new MouseOrTouch();
                s_Touches[touch.fingerId] = t;
            }
            bool down = touch.phase == TouchPhase.Began;
            bool up = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
            t.lastPos = down ? touch.position : t.pos;
            t.pos = touch.position;
            t.delta = t.pos - t.lastPos;
            t.pressure = touch.pressure;
            Locate(t);
            currentTouch = t;
            currentTouchID = touch.fingerId;
            ProcessTouch(t, down, up, !up, touchDragThreshold, touchClickThreshold);
            if (up)
            {
                s_Touches.Remove(touch.fingerId);
            }
        }
    }

    static void Locate(MouseOrTouch t)
    {
        Vector3 world;
        Camera cam;
        t.current = Raycast(t.pos, out world, out cam);
        if (cam != null)
        {
            currentCamera = cam;
        }
        lastWorldPosition = world;
        lastTouchPosition = t.pos;
    }

    static void ProcessTouch(MouseOrTouch t, bool down, bool up, bool held, float dragThreshold, float clickThreshold)
    {
        if (down)
        {
            t.pressStarted = true;
            t.dragStarted = false;
            t.totalDelta = Vector2.zero;
            t.pressed = t.current;
            t.dragged = t.current;
            t.last = t.current;
            t.pressedCam = currentCamera;
            t.pressTime = Time.realtimeSinceStartup;
            if (t.pressed != null)
            {
                Notify(t.pressed, "OnPress", true);
            }
            selectedObject = t.pressed;
        }
        else if (held && t.pressStarted && t.delta != Vector2.zero)
        {
            t.totalDelta += t.delta;
            if (!t.dragStarted && t.dragged != null && t.totalDelta.magnitude > dragThreshold)
            {
                t.dragStarted = true;
                isDragging = true;
                Notify(t.dragged, "OnDragStart", null);
                t.last = t.dragged;
            }
            if (t.dragStarted)
            {
                if (t.last != t.current)
                {
                    if (t.last != null)
                    {
                        Notify(t.last, "OnDragOut", t.dragged);
                    }
                    if (t.current != null)
                    {
                        Notify(t.current, "OnDragOver", t.dragged);
                    }
                    t.last = t.current;
                }
                isDragging = true;
                Notify(t.dragged, "OnDrag", t.delta);
            }
        }
        if (up && t.pressStarted)
        {
            t.pressStarted = false;
            GameObject pressed = t.pressed;
            if (t.dragStarted)
            {
                if (t.last != null && t.last != t.dragged)
                {
                    Notify(t.last, "OnDragOut", t.dragged);
                }
                Notify(t.dragged, "OnDragEnd", null);
            }
            if (pressed != null)
            {
                Notify(pressed, "OnPress", false);
            }
            if (t.dragStarted && t.current != null && t.current != t.dragged)
            {
                Notify(t.current, "OnDrop", t.dragged);
            }
            else if (pressed != null && t.current == pressed && (!t.dragStarted || t.totalDelta.magnitude <= clickThreshold))
            {
                float now = Time.realtimeSinceStartup;
                Notify(pressed, "OnClick", null);
                if (t.lastClicked == pressed && now - t.clickTime < doubleClickTime)
                {
                    Notify(pressed, "OnDoubleClick", null);
                    t.lastClicked = null;
                }
                else
                {
                    t.lastClicked = pressed;
                }
                t.clickTime = now;
            }
            t.dragStarted = false;
            t.pressed = null;
            t.dragged = null;
            isDragging = false;
        }
    }

    #endregion
}
