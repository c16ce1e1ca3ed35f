using System;
using System.Collections;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.WsLib.Controls;

/// <summary>
/// The class helps to detect data changes in a collection.
/// </summary>
/// <typeparam name="TValue">The type of items in the collection</typeparam>
public class ChangeDetector<TValue>
{
    private readonly Func<TValue, TValue, bool> _comparer;
    private bool _isNull = true;
    private TValue? _lastValue;

    /// <summary>
    /// That not the class it self, has to handle comparer equal/not equal.
    /// </summary>
    /// <param name="comparer">returns isEquals</param>
    public ChangeDetector(Func<TValue, TValue, bool> comparer)
    {
        _comparer = comparer;
    }

    /// <summary>
    /// Creates the <see cref="ChangeDetector{TValue}"/> class with set up a method to compare items based on the selector.
    /// </summary>
    public ChangeDetector(Func<TValue, IStructuralEquatable> compareSelector)
    {
        // The selector returns a structural value such as a tuple or array, and its elements are
        // compared with default object equality.
        IEqualityComparer equalityComparer = EqualityComparer<object>.Default;
        _comparer = (a, b) => compareSelector(a).Equals(compareSelector(b), equalityComparer);
    }

    /// <summary>
    /// True : should call onChange
    /// </summary>
    public bool Check(TValue? value)
    {
        // Going to null never reports a change. _lastValue has just been reset, so this returns
        // false.
        if (value == null)
        {
            _lastValue = default;
            _isNull = true;
            return _lastValue is not null;
        }

        // The first non-null value after construction or after a null always counts as a change.
        if (_isNull)
        {
            _isNull = false;
            _lastValue = value;
            return true;
        }

        // The same instance is never a change, and the comparer is skipped.
        if (ReferenceEquals(_lastValue, value))
        {
            return false;
        }

        if (_comparer(_lastValue!, value))
        {
            return false;
        }

        _isNull = false;
        _lastValue = value;
        return true;
    }

    /// <summary>
    /// Pushes the value into cache(no OnChanged called, easyCase NonAllocated Check()).
    /// </summary>
    public void Push(TValue? value)
    {
        // Push updates state the same way Check does but reports nothing, for example to seed a
        // baseline for the next Check.
        if (value == null)
        {
            _lastValue = default;
            _isNull = true;
            return;
        }

        _isNull = false;
        _lastValue = value;
    }
}
