/*
 * Wraps an ImmutableDictionary of string keys to objects behind the mutable IDictionary interface:
 * every write builds a new immutable dictionary and replaces the private map field, so enumerators
 * and Keys or Values collections taken earlier keep showing the old contents. CreateRange seeds
 * the map from a sequence of pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace PrideZa.SMemberModel
{
    /// <summary>
    /// Represents a data structure for storing immutable named instances with key-value pairs.
    /// </summary>
    public class ImmutableNamedInstanceMap : IDictionary<string, object>
    {
        public ImmutableNamedInstanceMap()
        {
            map = ImmutableDictionary<string, object>.Empty;
        }

        public static ImmutableNamedInstanceMap CreateRange(IEnumerable<KeyValuePair<string, object>> items)
        {
            return new ImmutableNamedInstanceMap()
            {
                map = ImmutableDictionary.CreateRange(items)
            };
        }

        private ImmutableDictionary<string, object> map;

        public ICollection<string> Keys => ((IDictionary<string, object>)map).Keys;

        public ICollection<object> Values => ((IDictionary<string, object>)map).Values;

        public int Count => map.Count;

        public bool IsReadOnly => ((ICollection<KeyValuePair<string, object>>)map).IsReadOnly;

        /// <summary>
        /// The setter adds the key or replaces its value; the getter throws KeyNotFoundException
        /// for a missing key.
        /// </summary>
        public object this[string key] { get => ((IDictionary<string, object>)map)[key]; set { map = map.SetItem(key, value); } }

        public void Add(string key, object value)
        {
            // Add throws ArgumentException when the key already exists with a different value.
            map = map.Add(key, value);
        }

        public void Add(KeyValuePair<string, object> item)
        {
            map = map.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            map = map.Clear();
        }

        /// <summary>
        /// Contains matches both key and value, not just the key.
        /// </summary>
        public bool Contains(KeyValuePair<string, object> item)
        {
            return map.Contains(item);
        }

        public bool ContainsKey(string key)
        {
            return map.ContainsKey(key);
        }

        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return ((IEnumerable<KeyValuePair<string, object>>)map).GetEnumerator();
        }

        public bool Remove(string key)
        {
            // The result is true whether or not the key was present, since
            // ImmutableDictionary.Remove returns the map unchanged for a missing key.
            map = map.Remove(key);
            return true;
        }

        public bool Remove(KeyValuePair<string, object> item)
        {
            // Only the key of the pair is used; the value is not compared before removal.
            map = map.Remove(item.Key);
            return true;
        }

        public bool TryGetValue(string key, out object value)
        {
            return map.TryGetValue(key, out value);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)map).GetEnumerator();
        }
    }
}
