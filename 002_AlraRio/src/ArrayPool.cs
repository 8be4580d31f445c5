/*
 * Pools arrays of int, Material, Color32, Vector3 and Vector2 in length buckets, so callers reuse
 * arrays instead of allocating new ones each time. Short arrays go to a pool whose buckets grow by
 * a fixed step. Longer ones go to a pool whose buckets grow by half each time. A length outside a
 * pool's range gets an exact new array, and Free drops such arrays. All pools are static and are
 * built by Init, so any ReAlloc, Free or FlushObjectPool call made before Init throws
 * NullReferenceException. Callers keep an array, ReAlloc it to each new length, and hand it back
 * with the matching Free.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

// 定义数组池 
// 提供int[]  Material[] Color32[] Vector3[] Vector2[] 
public class ArrayPool {
    // 这变量应该随着索引数组能访问到的数量来定
    private const int _SmallIndexLen = 30;
    private const int _SmallIndexStep = 3;

    /// <summary>
    /// Buckets arrays by length in steps of _Step. Bucket i serves requests of length i*_Step+1 to
    /// (i+1)*_Step, and a fresh array for that bucket has length (i+1)*_Step.
    /// </summary>
    private class FixStepGrowArrayList<T> {
        private Stack<T[]>[] _List = null;
        private int _Max = 0;
        private int _Step = 1;

        public FixStepGrowArrayList() {

        }


        /// <summary>
        /// The table has one bucket more than _maxVal/_step, so _Max is rounded past _maxVal.
        /// Init(256, 6) gives 43 buckets and _Max 258, Init(256, 4) gives 65 and 260, and Init(100,
        /// 1) gives 101 and 101.
        /// </summary>
        public void Init(int _maxVal, int _step) {
            _Step = _step;
            int len = _maxVal / _step + 1;
            _List = new Stack<T[]>[len];
            _Max = _step * len;
        }


        public int maxVal {
            get { return _Max; }
        }

        public void FlushObjectPool() {
            foreach (var list in _List) {
                if (list != null)
                    list.Clear();
            }
        }

        /// <summary>
        /// Keeps item when len lies in (Length-_Step, Length]. With step 4, an array of length 8 is
        /// kept for len 5 to 8, while len 4 or 9 sends it back to its bucket and allocates. A null
        /// item just allocates.
        /// </summary>
        public void ReAlloc(ref T[] item, int len) {
            if (item != null) {
                // 范围在 step-step区间内
                if (item.Length >= len && item.Length - _Step < len)
                    return;
                Free(item);
            }

            item = Alloc(len);
        }

        public T[] Alloc(int len) {
            // For len 7 and step 6, listIndex is 1 and allocLen is 12. Integer division truncates
            // toward zero, so len 0 also maps to bucket 0 and a new array of one step.
            int listIndex = (len - 1) / _Step;
            int allocLen = (listIndex + 1) * _Step;

            // Lengths over _Max skip the buckets and get an array of exactly len.
            if (len > _Max) {
                return new T[len];
            }

            Stack<T[]> list = _List[listIndex];
            if (list != null && list.Count > 0) {
                // A popped array comes back as it was left, so it may still hold its last user's
                // values.
                T[] item = list.Pop();
                return item;
            }
            else {
                return new T[allocLen];
            }
        }

        public void Free(T[] item) {
            // Arrays over _Max are not pooled. The bucket comes from the array's own length, and
            // its stack is created on first use.
            if (item.Length > _Max)
                return;
            int listIndex = (item.Length - 1) / _Step;

            Stack<T[]> list = _List[listIndex];
            if (list == null) {
                list = new Stack<T[]>();
                _List[listIndex] = list;
            }

            list.Push(item);
        }
    }


    /// <summary>
    /// Buckets whose sizes start at _Base and grow by integer half each step. Only lengths from
    /// _Base to _Max are pooled.
    /// </summary>
    private class TimesGrowArrayList<T> {
        private Stack<T[]>[] _List = null;
        private int _Base;
        private int _Max;

        public TimesGrowArrayList() {

        }


        public void Init(int _maxVal, int _baseVal) {
            _Base = _baseVal; _Max = _maxVal;
            // The table always has _SmallIndexLen slots, whatever _maxVal is. With base 256 and
            // limit 65536, GetSlotIndex reaches at most index 14.
            _List = new Stack<T[]>[_SmallIndexLen];
        }

        public void FlushObjectPool() {
            foreach (var list in _List) {
                if (list != null)
                    list.Clear();
            }
        }

        public void ReAlloc(ref T[] item, int len) {
            if (item != null) {
                // 范围在 step-step/2区间内
                if (item.Length >= len && item.Length - (item.Length >> 1) <= len)
                    return;
                Free(item);
            }

            item = Alloc(len);
        }

        public T[] Alloc(int len) {
            int slotLength = 0;
            int listIndex = GetSlotIndex(len, ref slotLength);

            // Lengths outside _Base.._Max get an exact array that Free will later drop.
            if (len > _Max || len < _Base) {
                return new T[len];
            }

            Stack<T[]> list = _List[listIndex];
            if (list != null && list.Count > 0) {
                T[] item = list.Pop();
                return item;
            }
            else {
                return new T[slotLength];
            }
        }

        public void Free(T[] item) {
            if (item.Length > _Max || item.Length < _Base)
                return;
            int allocLength = 0;
            int listIndex = GetSlotIndex(item.Length, ref allocLength);

            Stack<T[]> list = _List[listIndex];
            if (list == null) {
                list = new Stack<T[]>();
                _List[listIndex] = list;
            }

            list.Push(item);
        }

        /// <summary>
        /// Finds the first slot size, starting at _Base and growing by integer half, that is at
        /// least len. It returns that slot's index and writes its size to slotLength. With base
        /// 256, len 300 gives index 1 and slot 384, len 1000 gives index 4 and slot 1296, and any
        /// len up to 256 gives index 0.
        /// </summary>
        private int GetSlotIndex(int len, ref int slotLength) {
            slotLength = _Base;
            int idx = 0;
            while (slotLength < len) {
                slotLength = slotLength + (slotLength >> 1);
                idx++;
            }

            return idx;
        }
    }


    static FixStepGrowArrayList<CombineInstance> _CombineInstanceList = null;
    static FixStepGrowArrayList<Material> _MaterialSmallList = null;
    static FixStepGrowArrayList<int> _SmallIntList = null;

    static FixStepGrowArrayList<int> _MergedSmallIndexList = null;
    static TimesGrowArrayList<int> _MergedLargeIndexList = null;

    static FixStepGrowArrayList<Color32> _Color32SmallList = null;
    static TimesGrowArrayList<Color32> _Color32LargeList = null;

    static FixStepGrowArrayList<Vector3> _Vector3SmallList = null;
    static TimesGrowArrayList<Vector3> _Vector3LargeList = null;

    static FixStepGrowArrayList<Vector2> _Vector2SmallList = null;
    static TimesGrowArrayList<Vector2> _Vector2LargeList = null;

    static public Vector3[] emptyVector3For_SS_TERMINATOR4 = new Vector3[5];
    static public Vector3[] emptyVector3For_SS_TERMINATOR2 = new Vector3[4];
    static public Material[] emptyMaterialFor_SS = new Material[0];

    public static Shader defaultNGUIShader = null;

    /// <summary>
    /// A second call returns at once, because _MergedSmallIndexList is only null before the first
    /// call.
    /// </summary>
    public static void Init() {
        if (_MergedSmallIndexList != null)
            return;

        defaultNGUIShader = ShaderCache.Find("Unlit/Transparent Colored");

        _MergedSmallIndexList = new FixStepGrowArrayList<int>();
        // Merged index lists up to 258 entries use steps of 6. Longer ones use the growing pool
        // from 256 to 65536.
        _MergedSmallIndexList.Init(256, 6);

        _MergedLargeIndexList = new TimesGrowArrayList<int>();
        _MergedLargeIndexList.Init(65536, 256);


        _Color32SmallList = new FixStepGrowArrayList<Color32>();
        _Color32SmallList.Init(256, 4);

        _Color32LargeList = new TimesGrowArrayList<Color32>();
        _Color32LargeList.Init(65536, 256);


        _Vector3SmallList = new FixStepGrowArrayList<Vector3>();
        _Vector3SmallList.Init(256, 4);

        _Vector3LargeList = new TimesGrowArrayList<Vector3>();
        _Vector3LargeList.Init(65536, 256);


        _Vector2SmallList = new FixStepGrowArrayList<Vector2>();
        _Vector2SmallList.Init(256, 4);

        _Vector2LargeList = new TimesGrowArrayList<Vector2>();
        _Vector2LargeList.Init(65536, 256);


        // Step 1 means each bucket holds one exact length, from 1 to 101.
        _SmallIntList = new FixStepGrowArrayList<int>();
        _SmallIntList.Init(100, 1);

        _MaterialSmallList = new FixStepGrowArrayList<Material>();
        _MaterialSmallList.Init(100, 1);
    }

    /// <summary>
    /// Empties every bucket but keeps the pools. Arrays callers still hold are untouched and can be
    /// freed back later.
    /// </summary>
    public static void FlushObjectPool() {
        _MergedSmallIndexList.FlushObjectPool();
        _MergedLargeIndexList.FlushObjectPool();

        _MaterialSmallList.FlushObjectPool();
        _SmallIntList.FlushObjectPool();

        _Vector2LargeList.FlushObjectPool();
        _Vector2SmallList.FlushObjectPool();
        _Vector3LargeList.FlushObjectPool();
        _Vector3SmallList.FlushObjectPool();

        _Color32SmallList.FlushObjectPool();
        _Color32LargeList.FlushObjectPool();
    }


    public static void ReAllocMiniIntList(ref int[] item, int len) {
        _SmallIntList.ReAlloc(ref item, len);
    }

    public static void FreeMiniIntList(int[] item) {
        _SmallIntList.Free(item);
    }


    public static void ReAllocMaterialList(ref Material[] item, int len) {
        _MaterialSmallList.ReAlloc(ref item, len);
    }

    public static void FreeMaterialList(Material[] item) {
        // References are nulled first, so a pooled array keeps no Material alive and its next user
        // sees no stale entries.
        for (int i = 0; i < item.Length; i++) {
            item[i] = null;
        }
        _MaterialSmallList.Free(item);
    }

    /// <summary>
    /// Zeroes from redunantStart to the end. It does nothing when redunantStart is at or past
    /// Length.
    /// </summary>
    public static void clearRedunantPart(int[] item, int redunantStart) {
        for (int i = redunantStart; i < item.Length; i++) {
            item[i] = 0;
        }
    }

    /// <summary>
    /// When item and len fall on the same side of the small pool's maxVal (258), that pool's
    /// ReAlloc decides whether item is kept. Otherwise item goes back to the pool matching its
    /// length, and a new array comes from the pool matching len. An array of 24 asked to hold 300
    /// is freed to the small pool and replaced by a 384-slot array.
    /// </summary>
    public static void ReAllocMergedIndexList(ref int[] item, int len) {
        bool needAlloc = true;
        if (item != null) {
            if (item.Length <= _MergedSmallIndexList.maxVal && len <= _MergedSmallIndexList.maxVal) {
                _MergedSmallIndexList.ReAlloc(ref item, len);
                needAlloc = false;
            }
            else if (item.Length > _MergedSmallIndexList.maxVal && len > _MergedSmallIndexList.maxVal) {
                _MergedLargeIndexList.ReAlloc(ref item, len);
                needAlloc = false;
            }
        }

        if (needAlloc) {
            if (len > _MergedSmallIndexList.maxVal) {
                if (item != null)
                    _MergedSmallIndexList.Free(item);
                item = _MergedLargeIndexList.Alloc(len);
            }
            else {
                if (item != null)
                    _MergedLargeIndexList.Free(item);
                item = _MergedSmallIndexList.Alloc(len);
            }
        }

        // Only entries from len onward are zeroed. The first len entries keep whatever the reused
        // array held, so callers must write them.
        clearRedunantPart(item, len);
    }

    /// <summary>
    /// Routes by the same 258 limit as ReAllocMergedIndexList, so an array returns to the pool
    /// whose range covers its length.
    /// </summary>
    public static void FreeMergedIndexList(int[] item) {
        if (item.Length <= _MergedSmallIndexList.maxVal) {
            _MergedSmallIndexList.Free(item);
        }
        else {
            _MergedLargeIndexList.Free(item);
        }
    }


    /// <summary>
    /// A non-null array crossing the small/large limit is returned to its pool and replaced by an
    /// array from the other pool.
    /// </summary>
    public static void ReAllocColor32List(ref Color32[] item, int len) {
        // Four cases: both lengths small, both large, growing past the small limit, or shrinking
        // to it. A null item falls into one of the last two cases, chosen by len.
        if (item != null && item.Length <= _Color32SmallList.maxVal && len <= _Color32SmallList.maxVal) {
            _Color32SmallList.ReAlloc(ref item, len);
        }
        else if (item != null && item.Length > _Color32SmallList.maxVal && len > _Color32SmallList.maxVal) {
            _Color32LargeList.ReAlloc(ref item, len);
        }
        else if (len > _Color32SmallList.maxVal) {
            if (item != null)
                _Color32SmallList.Free(item);
            item = _Color32LargeList.Alloc(len);
        }
        else {
            if (item != null)
                _Color32LargeList.Free(item);
            item = _Color32SmallList.Alloc(len);
        }
    }

    public static void FreeColor32List(Color32[] item) {
        if (item.Length <= _Color32SmallList.maxVal) {
            _Color32SmallList.Free(item);
        }
        else {
            _Color32LargeList.Free(item);
        }
    }

    /// <summary>
    /// Same four-way routing as ReAllocColor32List, with a small limit of 260.
    /// </summary>
    public static void ReAllocVector3List(ref Vector3[] item, int len) {
        if (item != null && item.Length <= _Vector3SmallList.maxVal && len <= _Vector3SmallList.maxVal) {
            _Vector3SmallList.ReAlloc(ref item, len);
        }
        else if (item != null && item.Length > _Vector3SmallList.maxVal && len > _Vector3SmallList.maxVal) {
            _Vector3LargeList.ReAlloc(ref item, len);
        }
        else if (len > _Vector3SmallList.maxVal) {
            if (item != null)
                _Vector3SmallList.Free(item);
            item = _Vector3LargeList.Alloc(len);
        }
        else {
            if (item != null)
                _Vector3LargeList.Free(item);
            item = _Vector3SmallList.Alloc(len);
        }
    }

    public static void FreeVector3List(Vector3[] item) {
        if (item.Length <= _Vector3SmallList.maxVal) {
            _Vector3SmallList.Free(item);
        }
        else {
            _Vector3LargeList.Free(item);
        }
    }

    /// <summary>
    /// Same four-way routing as ReAllocColor32List, with a small limit of 260.
    /// </summary>
    public static void ReAllocVector2List(ref Vector2[] item, int len) {
        if (item != null && item.Length <= _Vector2SmallList.maxVal && len <= _Vector2SmallList.maxVal) {
            _Vector2SmallList.ReAlloc(ref item, len);
        }
        else if (item != null && item.Length > _Vector2SmallList.maxVal && len > _Vector2SmallList.maxVal) {
            _Vector2LargeList.ReAlloc(ref item, len);
        }
        else if (len > _Vector2SmallList.maxVal) {
            if (item != null)
                _Vector2SmallList.Free(item);
            item = _Vector2LargeList.Alloc(len);
        }
        else {
            if (item != null)
                _Vector2LargeList.Free(item);
            item = _Vector2SmallList.Alloc(len);
        }
    }

    public static void FreeVector2List(Vector2[] item) {
        if (item.Length <= _Vector2SmallList.maxVal) {
            _Vector2SmallList.Free(item);
        }
        else {
            _Vector2LargeList.Free(item);
        }
    }
}
