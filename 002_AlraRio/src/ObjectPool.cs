using System.Collections.Generic;

/// <summary>
/// Keeps freed objects for reuse. Alloc hands back the most recently freed object or a new one;
/// Free runs DoFree on the object (a subclass clears it there) before keeping it. The pool is not
/// thread safe.
/// </summary>
public class ObjectPool<T> where T : class, new()
{
    private readonly Stack<T> _FreeObjects = new Stack<T>();

    /// <summary>
    /// Number of objects waiting for reuse.
    /// </summary>
    public int FreeCount
    {
        get { return _FreeObjects.Count; }
    }

    public T Alloc()
    {
        if (_FreeObjects.Count > 0)
        {
            return _FreeObjects.Pop();
        }
        return DoAlloc();
    }

    /// <summary>
    /// A null object is ignored. Freeing the same object twice would hand it out twice, so callers
    /// free each object once.
    /// </summary>
    public void Free(T obj)
    {
        if (obj == null)
        {
            return;
        }
        DoFree(obj);
        _FreeObjects.Push(obj);
    }

    /// <summary>
    /// Drops every kept object.
    /// </summary>
    public void Clear()
    {
        _FreeObjects.Clear();
    }

    protected virtual T DoAlloc()
    {
        return new T();
    }

    protected virtual void DoFree(T obj)
    {
    }
}
