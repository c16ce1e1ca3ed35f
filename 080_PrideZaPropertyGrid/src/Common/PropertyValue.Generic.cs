/*
 * Holds a property's value across one or more objects, as a typed list plus an object-typed copy,
 * and flags whether it is one value or several differing values. Every constructor ends in either
 * the single-value constructor or the sequence constructor. The object and non-generic overloads
 * cast each element to T before that. WithValue, WithValues and ReduceToSubtype return new
 * instances and leave this one unchanged.
 */
namespace PrideZa.PropertyGrid.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using PrideZa.PropertyGrid.Utils;

    public sealed class PropertyValue<T> : PropertyValue
    {
        public IReadOnlyList<T> Values { get; }

        public T SingleValue { get; }

        public override bool IsSingleValue { get; }

        public override bool IsMixedValues { get; }

        public override Type DataType { get; }

        public override IReadOnlyList<object> ObjectValues { get; }

        public PropertyValue(T value)
        {
            Ensure.NotNull(value, nameof(value));
            DataType = typeof(T);

            IsSingleValue = true;
            Values = new List<T>() { value };
            SingleValue = value;
            ObjectValues = new List<object>() { value };
        }

        /// <summary>
        /// The boxed value is cast to T, so an object of another type throws InvalidCastException.
        /// </summary>
        public PropertyValue(object value)
            : this((T)value)
        {
        }

        public PropertyValue(IEnumerable<T> values)
        {
            Ensure.NotNull(values, nameof(values));
            DataType = typeof(T);

            Values = values.ToList();
            ObjectValues = Values.Cast<object>().ToList();

            // With no values there is no SingleValue to take, so an empty sequence is refused.
            if (Values.Count == 0)
            {
                throw new ArgumentException("There must be at least one value.", nameof(values));
            }

            // Several values that are all equal, such as [3, 3], leave both IsSingleValue and
            // IsMixedValues false. Only a one-element list sets IsSingleValue.
            if (Values.Count > 1)
            {
                IsMixedValues = !PropertyValue<T>.AreAllValuesEqual(Values);
            }
            else
            {
                IsSingleValue = true;
            }

            SingleValue = Values[0];
        }

        public PropertyValue(IEnumerable<object> value)
            : this(value.Cast<T>())
        {
        }

        /// <summary>
        /// The cast is lazy, so a mismatched element throws only when the sequence constructor
        /// calls ToList.
        /// </summary>
        public PropertyValue(IEnumerable value)
            : this(value.Cast<T>())
        {
        }

        private static bool AreAllValuesEqual(IReadOnlyList<T> values)
        {
            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            T first = values[0];

            // Comparison uses T's default equality, so reference types rely on their Equals
            // override.
            return values.Skip(1).All((x) => comparer.Equals(x, first));
        }

        /// <summary>
        /// The result is always single-valued, however many values this instance held.
        /// </summary>
        public PropertyValue<T> WithValue(T newValue)
        {
            return new PropertyValue<T>(newValue);
        }

        public PropertyValue<T> WithValues(IReadOnlyList<T> newValues)
        {
            return new PropertyValue<T>(newValues);
        }

        public PropertyValue<T2> ReduceToSubtype<T2>(Func<T, T2> reduce)
        {
            Ensure.NotNull(reduce, nameof(reduce));

            // The mixed state is recomputed on the reduced values. For example, two different
            // objects whose reduced property is 5 for both yield a value that is not mixed.
            if (Values.Count > 1)
            {
                return new PropertyValue<T2>(Values.Select(reduce));
            }
            else
            {
                return new PropertyValue<T2>(reduce(SingleValue));
            }
        }
    }
}
