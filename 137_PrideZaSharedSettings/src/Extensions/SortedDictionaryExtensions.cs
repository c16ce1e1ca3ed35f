/*
 * Builds and merges sorted dictionaries whose values may be null, where null marks a key that
 * still has no value. The helpers create such a dictionary from keys, list the keys that are still
 * empty, copy entries in, and turn pairs into a sorted dictionary.
 */
namespace PrideZa.SharedSettings.Extensions
{
	using System.Collections.Generic;
	using System.Linq;

	public static class SortedDictionaryExtensions
	{
		/// <summary>
		/// Every key starts mapped to null. A duplicate key makes Add throw ArgumentException, and
		/// a null key throws ArgumentNullException.
		/// </summary>
		public static SortedDictionary<TKey, TValue?> CreateSortedDictionaryGivenKeys<TKey, TValue>(this IEnumerable<TKey> keys)
			where TValue : class
		{
			SortedDictionary<TKey, TValue?> dictionary = new SortedDictionary<TKey, TValue?>();

			foreach (TKey key in keys)
			{
				dictionary.Add(key, null);
			}

			return dictionary;
		}

		public static SortedSet<TKey> GetKeysWithNoValues<TKey, TValue>(this IDictionary<TKey, TValue?> dictionary)
			where TValue : class
		{
			// The result keeps the keys in the default comparer's order, for example {"b": null,
			// "a": x, "c": null} gives {"b", "c"}.
			return new SortedSet<TKey>(
				dictionary
				.Where(pair => pair.Value == null)
				.Select(pair => pair.Key)
				.ToList());
		}

		/// <summary>
		/// Despite the name, existing entries are overwritten, even with null values, and pairs
		/// with a null key are skipped.
		/// </summary>
		public static void AddMissingValuesFrom<TKey, TValue>(this IDictionary<TKey, TValue?> dictionary, IEnumerable<KeyValuePair<TKey, TValue?>> valuesToMerge)
		{
			foreach (var pair in valuesToMerge.Where(pair => pair.Key != null))
			{
				dictionary[pair.Key!] = pair.Value;
			}
		}

		/// <summary>
		/// Unlike AddMissingValuesFrom, a duplicate key throws ArgumentException here rather than
		/// replacing the earlier value.
		/// </summary>
		public static SortedDictionary<TKey, TValue?> ToSortedDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue?>> collection)
		{
			SortedDictionary<TKey, TValue?> dictionary = new SortedDictionary<TKey, TValue?>();
			foreach (var pair in collection)
			{
				dictionary.Add(pair.Key, pair.Value);
			}
			return dictionary;
		}
	}
}
