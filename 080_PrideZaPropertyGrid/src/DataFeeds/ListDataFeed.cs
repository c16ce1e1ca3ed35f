/*
 * A mutable IList front over an immutable list that is published as the feed's value. Each
 * mutating call builds a new ImmutableList, stores it, and passes it to SetValue. SetValue
 * notifies observers only when autoNotify is set; otherwise callers call Notify themselves.
 * Observers receive a snapshot that later edits never change.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace PrideZa.PropertyGrid.DataFeeds;

public class ListDataFeed<T> : ValueDataFeed<IReadOnlyList<T>>, IList<T>
{
    private readonly bool _autoNotify;
    /// <summary>
    /// The private copy mirrors the base value: every mutation writes the new list here and then
    /// into SetValue.
    /// </summary>
    private ImmutableList<T> _value = ImmutableList<T>.Empty;

    public ListDataFeed(bool autoNotify) : base(ImmutableList<T>.Empty)
    {
        _autoNotify = autoNotify;
    }

    public int Count => _value.Count;
    public bool IsReadOnly => false;

    public T this[int index]
    {
        get => _value[index];
        set
        {
            _value = _value.SetItem(index, value);
            SetValue(_value, _autoNotify);
        }
    }

    public void Add(T item)
    {
        _value = _value.Add(item);
        SetValue(_value, _autoNotify);
    }

    public void AddRange(IEnumerable<T> items)
    {
        _value = _value.AddRange(items);
        SetValue(_value, _autoNotify);
    }

    public int IndexOf(T item)
    {
        return _value.IndexOf(item);
    }

    public void Insert(int index, T item)
    {
        _value = _value.Insert(index, item);
        SetValue(_value, _autoNotify);
    }

    public void RemoveAt(int index)
    {
        _value = _value.RemoveAt(index);
        SetValue(_value, _autoNotify);
    }

    public void Clear()
    {
        _value = _value.Clear();
        SetValue(_value, _autoNotify);
    }

    public bool Contains(T item)
    {
        return _value.Contains(item);
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
        _value.CopyTo(array, arrayIndex);
    }

    public bool Remove(T item)
    {
        var previousList = _value;
        _value = _value.Remove(item);

        // ImmutableList.Remove returns the same instance when the item is absent, so the reference
        // check tells whether anything was removed. The value is still set, and observers
        // notified, either way.
        var removed = !ReferenceEquals(previousList, _value);
        SetValue(_value, _autoNotify);
        return removed;
    }

    public IEnumerator<T> GetEnumerator()
    {
        return _value.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return _value.GetEnumerator();
    }
}
