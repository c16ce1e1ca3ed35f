/*
 * Extension helpers that turn an untyped PropertyValue into a typed one, and project the values of
 * a typed one into a new PropertyValue.
 */
namespace PrideZa.PropertyGrid.Common
{
    using System;
    using System.Linq;

    using PrideZa.PropertyGrid.Utils;

    public static class PropertyValueExtension
    {
        public static PropertyValue<T> Cast<T>(this PropertyValue propertyValue)
        {
            _ = Ensure.NotNull(propertyValue, nameof(propertyValue));

            // The same instance is returned when it is already of type T. Otherwise it is rebuilt
            // from ObjectValues, with each element cast to T, so a mismatched element throws
            // InvalidCastException.
            if (propertyValue is PropertyValue<T> propertyValueT)
            {
                return propertyValueT;
            }

            return new PropertyValue<T>(propertyValue.ObjectValues);
        }

        public static PropertyValue<TOut> Select< TIn, TOut>(this PropertyValue<TIn> propertyValue, Func<TIn, TOut> selector)
        {
            _ = Ensure.NotNull(propertyValue, nameof(propertyValue));
            _ = Ensure.NotNull(selector, nameof(selector));

            // This always goes through the sequence constructor, so a single value still gets
            // IsSingleValue from the one-element branch, and the mixed state reflects the
            // projected values.
            return new PropertyValue<TOut>(propertyValue.Values.Select(selector));
        }

        public static PropertyValue<TOut> Select<TIn, TOut>(this PropertyValue<TIn> propertyValue, Func<TIn, int, TOut> selector)
        {
            _ = Ensure.NotNull(propertyValue, nameof(propertyValue));
            _ = Ensure.NotNull(selector, nameof(selector));
            // The selector also receives each value's zero-based index.
            return new PropertyValue<TOut>(propertyValue.Values.Select(selector));
        }
    }
}
