/*
 * Holds the JSON converters used for settings and decides which types count as leaves, stored as
 * one value instead of being split into child properties.
 */
using PrideZa.SharedSettings.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.SharedSettings.Services
{
    public class ConvertersProvider : IConvertersProvider
    {
        private readonly JsonConverter[] converters;
        public JsonConverter[] Converters => converters;

        public ConvertersProvider(IEnumerable<JsonConverter> converters)
        {
            // A StringEnumConverter is always appended after the injected ones, so enums are
            // written as names instead of numbers.
            this.converters = converters.Append(new StringEnumConverter()).ToArray();
        }

        /// <summary>
        /// A type is final if it is a listed primitive, string, byte array, DateTime or Guid, an
        /// enum, any type a converter can handle, or a type implementing ICollection&lt;T&gt;; for
        /// example, List&lt;int&gt; counts as one value.
        /// </summary>
        public bool IsFinalType(Type type) =>
                type == typeof(double)
                || type == typeof(bool)
                || type == typeof(string)
                || type == typeof(int)
                || type == typeof(byte[])
                || type.IsEnum
                || converters.Any(converter => converter.CanConvert(type))
                || typeof(ICollection<>).IsAssignableFrom(type)
                || type.GetInterfaces().Any(inter => inter.IsGenericType && (inter.GetGenericTypeDefinition() == typeof(ICollection<>)))
                || type == typeof(DateTime)
                || type == typeof(Guid)
                || type == typeof(float)
                || type == typeof(ushort)
                || type == typeof(uint)
                || type == typeof(ulong)
                || type == typeof(short)
                || type == typeof(decimal)
                || type == typeof(long);
    }
}
