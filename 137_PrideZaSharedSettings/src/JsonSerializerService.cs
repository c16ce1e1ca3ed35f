/*
 * Converts settings between JSON object text and key/value collections, where each top-level
 * property name is the string form of a `Key`. Reading parses the whole text into a `JObject` and
 * passes each (key, value) pair to a caller-supplied selector. Writing either serializes a new
 * sorted dictionary or merges items into existing JSON and re-serializes it. Both directions use
 * converters from the same provider, so custom value types are read and written the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALVENO;
using GALVENO.StructModel.Structure;
using PrideZa.Diagnostics;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PrideZa.SharedSettings
{
	public class JsonSerializerService : ISerializerService
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharedsettings.serializerservice");

		private readonly JsonSerializer serializer;

		private readonly IConvertersProvider convertersProvider;

		public JsonSerializerService(IConvertersProvider convertersProvider)
		{
			this.convertersProvider = convertersProvider;
			serializer = new JsonSerializer();
			serializer.Converters.AddRange(convertersProvider.Converters);
		}

		///<inheritdoc/>
		public IEnumerable<T> Deserialize<T>(string serializedData, Func<Key, object, T> singleSettingSelector)
		{
			// This is an iterator, so the log and the parse run only when the result is first
			// enumerated, and again on every enumeration.
			ideaLogger.LogDebug("Starting deserializing SerializedData");
			JObject parsedJson = JObject.Parse(serializedData);

			foreach (var keyValue in parsedJson)
			{
				// No target type is known here, so values come back as Json.NET's untyped object
				// form.
				var value = keyValue.Value.ToObject<object>(serializer);
				yield return singleSettingSelector((Key) keyValue.Key, value);
			}
		}

		///<inheritdoc/>
		public IEnumerable<T> Deserialize<T>(string serializedData, SortedSet<KeyWithType> keys, Func<Key, object, T> singleSettingSelector)
		{
			ideaLogger.LogDebug("Starting deserializing SerializedData");
			JObject parsedJson = JObject.Parse(serializedData);
			// `Select` is lazy: lookups run on enumeration, in the sorted order of `keys`.
			return keys.Select(key =>
			{
				var keyValue = parsedJson[key.Key.ToString()];
				if (keyValue is null)
				{
					// A key that is absent yields `default(T)` instead of being skipped, so each
					// output position still matches its key.
					return default(T);
				}

				// Unlike the untyped overload, each value is deserialized into the type recorded
				// with its key.
				var value = serializer.Deserialize(keyValue.CreateReader(), key.Type);
				return singleSettingSelector(key.Key, value);
			});
		}

		/// <inheritdoc cref="ISerializerService.Serialize"/>
		public string Serialize(SortedDictionary<Key, object> itemsToSave)
		{
			return JsonConvert.SerializeObject(itemsToSave, Formatting.Indented, convertersProvider.Converters);
		}

		///<inheritdoc cref="ISerializerService.Serialize"/>
		public string Serialize(string existingData, SortedDictionary<Key, object> itemsToSave)
		{
			var existingJson = JObject.Parse(existingData);
			foreach (var keyValuePair in itemsToSave)
			{
				var key = keyValuePair.Key.ToString();
				var jToken = JToken.FromObject(keyValuePair.Value, serializer);
				// Matching properties are replaced and new ones are appended at the end.
				// Properties not in `itemsToSave` are kept unchanged.
				if (existingJson.ContainsKey(key))
				{
					existingJson[key] = jToken;
				}
				else
				{
					existingJson.Add(key, jToken);
				}
			}

			using (var sw = new StringWriter())
			using (var writer = new JsonTextWriter(sw) { Formatting = Formatting.Indented })
			{
				ideaLogger.LogDebug("Serializing updated existingJson");
				serializer.Serialize(writer, existingJson);
				return sw.ToString();
			}
		}
	}
}
