using System.Collections.Generic;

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
