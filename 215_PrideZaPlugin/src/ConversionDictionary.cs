using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Plugin
{
	/// <summary>
	/// Conversion table of a link: the id given in the open model to each item of the other
	/// program, keyed by the item's key there (its number or name). A key met for the first time
	/// gets the next free id, starting at 1; a key met again gets the id it got before.
	/// </summary>
	public abstract class ConversionDictionary<TKey>
	{
		private readonly Dictionary<TKey, int> ids = new Dictionary<TKey, int>();

		public int MapId(TKey key)
		{
			if (!ids.TryGetValue(key, out int id))
			{
				id = ids.Count + 1;
				ids.Add(key, id);
			}
			return id;
		}

		/// <summary>
		/// The id the key got; false (id 0) when the key was not met.
		/// </summary>
		public bool TryGetValue(TKey key, out int id)
		{
			return ids.TryGetValue(key, out id);
		}

		/// <summary>
		/// The key that got this id; the key type's default (0, null) when no key got it.
		/// </summary>
		public TKey GetSaveKey(int id)
		{
			foreach (KeyValuePair<TKey, int> pair in ids)
			{
				if (pair.Value == id)
				{
					return pair.Key;
				}
			}
			return default(TKey);
		}

		/// <summary>
		/// The pairs, as the table is written to and read from its XML file.
		/// </summary>
		public ConversionPair<TKey>[] Items
		{
			get => ids.Select(p => new ConversionPair<TKey> { Key = p.Key, Id = p.Value }).ToArray();
			set
			{
				ids.Clear();
				foreach (ConversionPair<TKey> pair in value ?? new ConversionPair<TKey>[0])
				{
					ids[pair.Key] = pair.Id;
				}
			}
		}
	}

	/// <summary>One key of a conversion table and the id it got.</summary>
	public class ConversionPair<TKey>
	{
		public TKey Key { get; set; }

		public int Id { get; set; }
	}

	/// <summary>Conversion table keyed by the numbers of the other program's items.</summary>
	public class ConversionDictionaryInt : ConversionDictionary<int>
	{
	}

	/// <summary>Conversion table keyed by the names of the other program's items.</summary>
	public class ConversionDictionaryString : ConversionDictionary<string>
	{
	}
}
