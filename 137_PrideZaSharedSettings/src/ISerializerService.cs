using System;
using System.Collections.Generic;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings
{
	/// <summary>
	/// Reads settings values from their serialized text and writes them to it.
	/// </summary>
	public interface ISerializerService
	{
		/// <summary>
		/// Every stored item, each passed with its key to the selector.
		/// </summary>
		IEnumerable<T> Deserialize<T>(string serializedData, Func<Key, object, T> singleSettingSelector);

		/// <summary>
		/// The items of the given keys, read as the keys' types, in the keys' order.
		/// </summary>
		IEnumerable<T> Deserialize<T>(string serializedData, SortedSet<KeyWithType> keys, Func<Key, object, T> singleSettingSelector);

		string Serialize(SortedDictionary<Key, object> itemsToSave);

		/// <summary>
		/// The existing text with the items put in (replaced or added).
		/// </summary>
		string Serialize(string existingData, SortedDictionary<Key, object> itemsToSave);
	}
}
