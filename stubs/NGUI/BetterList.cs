// Stand-in for NGUI (BetterList<T>): a growable list that exposes its buffer and size, as the game's callers read them.
using System;
using System.Collections;
using System.Collections.Generic;

public class BetterList<T> : IEnumerable<T>
{
    public T[] buffer;
    public int size = 0;

    public delegate int CompareFunc(T left, T right);

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    void Grow()
    {
        int capacity = (buffer == null || buffer.Length == 0) ? 8 : buffer.Length * 2;
        T[] bigger = new T[capacity];
        if (buffer != null && size > 0)
        {
            Array.Copy(buffer, bigger, size);
        }
        buffer = bigger;
    }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length)
        {
            Grow();
        }
        buffer[size++] = item;
    }

    public bool Contains(T item)
    {
        return IndexOf(item) >= 0;
    }

    public int IndexOf(T item)
    {
        if (buffer == null)
        {
            return -1;
        }
        EqualityComparer<T> eq = EqualityComparer<T>.Default;
        for (int i = 0; i < size; ++i)
        {
            if (eq.Equals(buffer[i], item))
            {
                return i;
            }
        }
        return -1;
    }

    public bool Remove(T item)
    {
        int index = IndexOf(item);
        if (index < 0)
        {
            return false;
        }
        RemoveAt(index);
        return true;
    }

    public void RemoveAt(int index)
    {
        if (index < 0 || index >= size)
        {
            throw new ArgumentOutOfRangeException("index");
        }
        --size;
        if (index < size)
        {
            Array.Copy(buffer, index + 1, buffer, index, size - index);
        }
        buffer[size] = default(T);
    }

    /// <summary>
    /// Empties the list but keeps the buffer for reuse.
    /// </summary>
    public void Clear()
    {
        // NGUI's BetterList.Clear only sets size to zero and leaves the old items in the buffer;
        // this stub also wipes every slot to default(T).
        if (buffer != null)
        {
            Array.Clear(buffer, 0, buffer.Length);
        }
        size = 0;
    }

    /// <summary>
    /// Stable insertion sort, so equal items keep their order.
    /// </summary>
    public void Sort(CompareFunc comparer)
    {
        for (int i = 1; i < size; ++i)
        {
            T item = buffer[i];
            int j = i - 1;
            while (j >= 0 && comparer(buffer[j], item) > 0)
            {
                buffer[j + 1] = buffer[j];
                --j;
            }
            buffer[j + 1] = item;
        }
    }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; ++i)
        {
            yield return buffer[i];
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
