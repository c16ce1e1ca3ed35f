using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

using GALVENO;
using GALVENO.Common;
using GALVENO.ApplicationSettings;

using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Services;

using Microsoft.Extensions.DependencyInjection;

using Newtonsoft.Json;

using Sentry;

namespace PrideZa.SharedSettings.Helpers
{
	public class ProjectSettingsSerializerHelper
	{
		private readonly IKeyBuilder keyBuilder;

		private readonly ISerializerService serializerService;

		/// <summary>
		/// Lazily built key sets per string; the set is computed once even under concurrent access.
		/// </summary>
		public ConcurrentDictionary<string, Lazy<SortedSet<KeyWithType>>> Dictionary { get; set; } = new ConcurrentDictionary<string, Lazy<SortedSet<KeyWithType>>>();

		/// <summary>
		/// Each converter is registered as a singleton so ConvertersProvider can collect them all.
		/// </summary>
		public ProjectSettingsSerializerHelper(params JsonConverter[] jsonConverters)
		{
			ServiceCollection serviceCollection = new ServiceCollection();
			jsonConverters.ForEach(converter =>
			{
				serviceCollection.AddSingleton(converter);
			});

			serviceCollection
				.AddTransient<IConvertersProvider, ConvertersProvider>()
				.AddTransient<IKeyBuilder, KeyBuilder>()
				.AddTransient<ISerializerService, JsonSerializerService>();

			// Disposing the provider also disposes the resolved services if they are IDisposable,
			// so they must not rely on disposal here.
			using (ServiceProvider serviceProvider = serviceCollection.BuildServiceProvider())
			{
				keyBuilder = serviceProvider.GetRequiredService<IKeyBuilder>();
				serializerService = serviceProvider.GetRequiredService<ISerializerService>();
			}
		}
		
		/// <summary>
		/// Use this method to get all setup values from a string (JSON)
		/// into a setup values Dictionary. The string can contain the serialized
		/// setup values only.
		/// </summary>
		/// <param name="fileContent">The string to be converted to a setup values dictionary.</param>
		/// <param name="projectSettingsKeys">Optional parameter. If some known keys are defined as applicable then value will be deserialize. Otherwise all fileContent is considered as valid</param>
		/// <returns>A Dictionary of serialized setup values</returns>
		public Dictionary<Key, object> Deserialize(string fileContent, SortedSet<KeyWithType> projectSettingsKeys)
		{
			// A null key set deserializes every entry in the content; a non-null set restricts it
			// to the listed keys.
			IEnumerable<KeyValuePair<Key, object>> settings = projectSettingsKeys != null
				? serializerService.Deserialize(fileContent, projectSettingsKeys, (key, val) => new KeyValuePair<Key, object>(key, val))
				: serializerService.Deserialize(fileContent, (key, val) => new KeyValuePair<Key, object>(key, val));

			// Null values are dropped, and duplicate keys make ToDictionary throw
			// ArgumentException.
			return settings
				.Where(settingsItem => settingsItem.Value != null)
				.ToDictionary(x => x.Key, y => y.Value);
		}

		/// <summary>
		/// A serial value will be created for each of setup item in a setupValues Dictionary.
		/// A non-serializable object will be ignored.
		/// </summary>
		/// <param name="projectSettings">Consider to set sorted setting (naming convention).</param>
		/// <returns>A string (JSON) containing the serialized values from the input dictionary.</returns>
		public string Serialize(Dictionary<Key, object> projectSettings)
		{
			// Sorting by Key.CompareTo makes the output order stable. Two keys that differ only by
			// version throw ArgumentException, and null input gives an empty result.
			var modifiedSettings = new SortedDictionary<Key, object>(projectSettings ?? new Dictionary<Key, object>());
			return serializerService.Serialize(modifiedSettings);
		}

		/// <summary>
		/// Get setting keys sorted by Key name (sorting is defined by Key.CompareTo).
		/// </summary>
		public SortedSet<KeyWithType> GetKeys<TRoot>() where TRoot : IRoot, new()
		{
			// The root type serves both as the model and the source, with an identity selector.
			return keyBuilder.BuildKeyTypes<TRoot, TRoot>(root => root);
		}
	}
}
