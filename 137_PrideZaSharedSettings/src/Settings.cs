using PrideZa.Diagnostics;
using PrideZa.SharedSettings.Exceptions;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SharedSettings
{
	/// <inheritdoc cref="ISettings"/>
	public class Settings<TRoot> : ISettings<TRoot>
		where TRoot : IRoot, new()
	{
		private static readonly IIdeaLogger ideaLogger =
			IdeaDiagnostics.GetLogger("settings.settings", LoggerCreationOptions.OneFilePerRun);

		private readonly IKeyBuilder keyBuilder;
		private readonly IReadOnlyCollection<IReadOnlyProvider> providers;
		private readonly IValuesToObjectTreeConverter valuesToObjectTreeConverter;
		private readonly ISubscribersManager subscribersManager;

		/// <summary>
		/// Initializes a new instance providers for specified settings type
		/// </summary>
		/// <param name="keyBuilder">The key builder</param>
		/// <param name="providers">Sources of settings</param>
		/// <param name="valuesToObjectTreeConverter">Conversion service from raw types (in <see cref="Key"/>) to <see cref="TRoot"/></param>
		/// <param name="subscribersManager">The subscribers manager.</param>
		public Settings(IKeyBuilder keyBuilder, IReadOnlyCollection<IReadOnlyProvider> providers, IValuesToObjectTreeConverter valuesToObjectTreeConverter, ISubscribersManager subscribersManager)
		{
			// Providers are consulted in collection order, so the first provider here has the
			// highest priority when fetching.
			ideaLogger.LogTrace("Constructing settings with {Count} providers", providers.Count());

			this.keyBuilder = keyBuilder;
			this.providers = providers;
			this.valuesToObjectTreeConverter = valuesToObjectTreeConverter;
			this.subscribersManager = subscribersManager;
		}

		/// <inheritdoc cref="ISettings{TRoot}.Fetch{T}(Expression{Func{TRoot, T}})" />
		public T Fetch<T>(Expression<Func<TRoot, T>> callChain)
		{
			ideaLogger.LogDebug("Fetching keys from call chain {CallChain}", callChain.ToString());
			// The call chain is turned into a sorted dictionary of keys, each starting with a null
			// value; a null value means "not found yet".
			var keyTypesWithValues = keyBuilder.BuildKeyTypes(callChain).CreateSortedDictionaryGivenKeys<KeyWithType, object>();

			ideaLogger.LogTrace("Fetching settings from {Count} providers", providers.Count());
			foreach (var provider in providers)
			{
				// Each provider is asked only for keys still without a value, so a value found by
				// an earlier provider is never overridden by a later one.
				SortedSet<KeyWithType> currentProviderKeys = keyTypesWithValues.GetKeysWithNoValues();

				ideaLogger.LogTrace("Fetching {Count} settings from provider {Type}", currentProviderKeys.Count, provider.GetType().Name);
				// The provider must return values in the same order as the sorted key set, with
				// null for each key it does not hold.
				var values = provider.Fetch(currentProviderKeys);

				// match keys with values (order is important)
				var pairs = currentProviderKeys.Zip(values, (key, value) => new KeyValuePair<KeyWithType, object>(key, value));
				ideaLogger.LogTrace("Obtained {Count} values from provider {Type}", pairs.Where(pair => pair.Value != null).Count(), provider.GetType().Name);

				// Only keys that are still null take a value here; a non-null value already stored
				// stays in place.
				keyTypesWithValues.AddMissingValuesFrom(pairs);

				// all values fetched?
				if (!keyTypesWithValues.Any(pair => pair.Value == null))
				{
					ideaLogger.LogTrace("There are no more keys without values, successfully fetched all required values");
					break;
				}
			}

			// were all values fetched?
			if (keyTypesWithValues.Values.Any(value => value == null))
			{
				ideaLogger.LogInformation("The value could not be fecthed for the following keys");
				throw new MissingKeysException($"One or more keys were not found in any provider.");
			}

			// convert a single dictionary to object tree as defined by root
			ideaLogger.LogTrace("Converting {Count} loaded values to {Type}", keyTypesWithValues.Values.Count, typeof(T).Name);
			// The values are passed in sorted key order, which the converter relies on to rebuild
			// the object tree.
			var value = valuesToObjectTreeConverter.Convert<T>(keyTypesWithValues.Values);

			ideaLogger.LogDebug("Successfully fetched type {Type}", typeof(T).Name);
			return value;
		}

		/// <inheritdoc cref="ISettings{TRoot}.FetchAsync{T}(Expression{Func{TRoot, T}}, CancellationToken)" />
		public async Task<T> FetchAsync<T>(Expression<Func<TRoot, T>> callChain, CancellationToken cancellationToken = default)
		{
			ideaLogger.LogDebug("Fetching keys from call chain {CallChain}", callChain.ToString());
			var keysToRetrieve = keyBuilder.BuildKeyTypes(callChain);
			var keyTypesWithValues = keysToRetrieve.CreateSortedDictionaryGivenKeys<KeyWithType, object>();

			ideaLogger.LogTrace("Fetching settings from {Count} providers", providers.Count());
			foreach (var provider in providers)
			{
				SortedSet<KeyWithType> currentProviderKeys = keyTypesWithValues.GetKeysWithNoValues();

				ideaLogger.LogTrace("Fetching {Count} settings from provider {Type}", currentProviderKeys.Count, provider.GetType().Name);
				// Same lookup as Fetch, but each provider is awaited in turn; providers are never
				// queried in parallel.
				List<object> values = await provider.FetchAsync(currentProviderKeys, cancellationToken);

				// match keys with values (order is important)
				var pairs = currentProviderKeys.Zip(values, (key, value) => new KeyValuePair<KeyWithType, object>(key, value));
				ideaLogger.LogTrace("Obtained {Count} values from provider {Type}", pairs.Where(pair => pair.Value != null).Count(), provider.GetType().Name);

				keyTypesWithValues.AddMissingValuesFrom(pairs);

				// all values fetched?
				if (!keyTypesWithValues.Any(pair => pair.Value == null))
				{
					ideaLogger.LogTrace("There are no more keys without values, successfully fetched all required values");
					break;
				}
			}

			// were all values fetched?
			if (keyTypesWithValues.Values.Any(value => value == null))
			{
				ideaLogger.LogInformation("The value could not be fecthed for the following keys");
				throw new MissingKeysException($"One or more keys were not found in any provider.");
			}

			// convert a single dictionary to object tree as defined by root
			ideaLogger.LogTrace("Converting {Count} loaded values to {Type}", keyTypesWithValues.Values.Count, typeof(T).Name);
			var value = valuesToObjectTreeConverter.Convert<T>(keyTypesWithValues.Values);

			ideaLogger.LogDebug("Successfully fetched type {Type}", typeof(T).Name);
			return value;
		}

		public async Task<bool> ExistsAsync<T>(Expression<Func<TRoot, T>> callChain, CancellationToken cancellationToken = default)
		{
			ideaLogger.LogDebug("Fetching keys from call chain {CallChain}", callChain.ToString());
			var keysToRetrieve = keyBuilder.BuildKeyTypes(callChain);
			var keyTypesWithValues = keysToRetrieve.CreateSortedDictionaryGivenKeys<KeyWithType, object>();

			ideaLogger.LogTrace("Fetching settings from {Count} providers", providers.Count());
			foreach (var provider in providers)
			{
				SortedSet<KeyWithType> currentProviderKeys = keyTypesWithValues.GetKeysWithNoValues();

				ideaLogger.LogTrace("Fetching {Count} settings from provider {Type}", currentProviderKeys.Count, provider.GetType().Name);
				List<object> values = await provider.FetchAsync(currentProviderKeys, cancellationToken);

				// match keys with values (order is important)
				var pairs = currentProviderKeys.Zip(values, (key, value) => new KeyValuePair<KeyWithType, object>(key, value));
				ideaLogger.LogTrace("Obtained {Count} values from provider {Type}", pairs.Where(pair => pair.Value != null).Count(), provider.GetType().Name);

				keyTypesWithValues.AddMissingValuesFrom(pairs);

				// Returns true as soon as every key has a value; later providers are skipped.
				if (!keyTypesWithValues.Any(pair => pair.Value == null))
				{
					ideaLogger.LogTrace("No setting items missing");
					return true;

				}
			}

			// Reached when the providers are exhausted with some keys still null, including when
			// there are no providers at all.
			ideaLogger.LogTrace("There are some missing setting items");
			return false;

		}

		/// <inheritdoc cref="ISettings{TRoot}.Write{T}(Expression{Func{TRoot, T}}, T, IWriteOnlyProvider)" />
		public void Write<T>(Expression<Func<TRoot, T>> callChain, T objectToSave, IWriteOnlyProvider provider)
		{
			ideaLogger.LogDebug("Writting keys from callChain path {CallChain}", callChain.ToString());
			// Subscribers are triggered only after the provider write returns; if the write
			// throws, no listener is notified.
			SortedDictionary<Key, object> items = WriteInternal(callChain, objectToSave);
			ideaLogger.LogTrace("Writing settings into provider {Type}", provider.GetType().Name);
			provider.Write(items);

		    subscribersManager.Trigger(items.Keys, provider);

            ideaLogger.LogTrace("Settings were successfully written");
		}

		public void Write<T>(SortedSet<Key> keys, object toSave, IWriteOnlyProvider provider)
		{
		    // The whole object is flattened from the root, then only pairs whose key is in the
		    // requested set are kept; requested keys that are not produced are silently ignored.
		    var items = WriteInternal<T>(root => (T)(object)root, toSave)
		        // select pair with corresponding keys
		        .Where(pair => keys.Any(x => x.Equals(pair.Key)))
		        .ToSortedDictionary();

		    ideaLogger.LogTrace("Writing settings into provider {Type}", provider.GetType().Name);
		    provider.Write(items);

		    subscribersManager.Trigger(items.Keys, provider);

		    ideaLogger.LogTrace("Settings were successfully written");
		}

		/// <inheritdoc cref="ISettings{TRoot}.WriteAsync{T}(Expression{Func{TRoot, T}}, T, IWriteOnlyProvider, CancellationToken)" />
		public async Task WriteAsync<T>(Expression<Func<TRoot, T>> callChain, T objectToSave, IWriteOnlyProvider provider, CancellationToken cancellationToken = default)
		{
			ideaLogger.LogDebug("Writting keys from callChain path {CallChain}", callChain.ToString());
			SortedDictionary<Key, object> items = WriteInternal(callChain, objectToSave);

			ideaLogger.LogTrace("Writing settings into provider {Type}", provider.GetType().Name);
			await provider.WriteAsync(items, cancellationToken);

			subscribersManager.Trigger(items.Keys, provider);

			ideaLogger.LogTrace("Settings were successfully written");
		}

		public async Task WriteAsync(SortedSet<Key> keys, object toSave, IWriteOnlyProvider provider, CancellationToken cancellationToken = default)
		{
			ideaLogger.LogDebug("Writing settings for Keys");
			// Flattens the complete root object, so toSave is expected to be a root instance.
			SortedDictionary<Key, object> writableItems = WriteInternal<TRoot>(root => root, toSave);

			// select only keys that were requested to write
			SortedDictionary<Key, object> itemsToWrite = writableItems
				// select pair with corresponding keys
				.Where(pair => keys.Any(x => x.Equals(pair.Key)))
				.ToSortedDictionary();

			ideaLogger.LogTrace("Writing {Count} settings values into provider {Type}", itemsToWrite.Count, provider.GetType().Name);

			await provider.WriteAsync(itemsToWrite, cancellationToken);

			// Only the keys actually written are passed on, so subscribers to unrelated keys are
			// not notified.
			subscribersManager.Trigger(itemsToWrite.Keys, provider);

			ideaLogger.LogTrace("Settings were successfully written");
		}

		/// <summary>
		/// Writes settings group as defined by <paramref name="callChain"/> into a store of type <see cref="WriteOnlyProvider"/>.
		/// </summary>
		/// <typeparam name="T">A type of setting value.</typeparam>
		/// <param name="callChain">A callchain usually obtained from <see cref="SettingsFactory.SettingsAction"/>.</param>
		/// <param name="objectToSave">The object to save.</param>
		/// <returns>The dictionary with keys and raw values for particular provider storage.</returns>
		private SortedDictionary<Key, object> WriteInternal<T>(Expression<Func<TRoot, T>> callChain, object objectToSave)
		{
		    // 1. Create child classes - keys of dictionary.
			ideaLogger.LogDebug("Fetching keys from callChain path {CallChain}", callChain.ToString());
			// The keys come back sorted; step 3 pairs them by position with the converted values.
			SortedSet<Key> keysToStore = keyBuilder.BuildKeys(callChain);

			ideaLogger.LogDebug("Writing settings {Type}: {Value}", typeof(T).Name, objectToSave.ToString());

			// 2. Save root settings into a flat dictionary.
			// Note: This is used later to fill the values into key classes in 3. step.
			ideaLogger.LogTrace("Converting values for storage");
            // The raw values must be produced in the same order as the sorted keys, or values will
            // be stored under the wrong keys.
            IEnumerable<object> rawValues = valuesToObjectTreeConverter.ConvertBack(objectToSave);

			// 3. Create dictionary from 2 collections - a list of references key class mapping to a single dictionary value.
			ideaLogger.LogTrace("Converting value to a single collection");
			return KeysAndValuesToDictionary(keysToStore, rawValues);
		}

		/// <summary>
		/// Creates a dictionary from two collection - key and value.
		/// </summary>
		private static SortedDictionary<TKey, TValue> KeysAndValuesToDictionary<TKey, TValue>(
			SortedSet<TKey> keys, IEnumerable<TValue> values)
		{
			var lookup = new SortedDictionary<TKey, TValue>();

			// Zip stops at the shorter sequence, so extra keys or extra values are dropped with no
			// error.
			foreach (var pair in keys.Zip(values, (key, value) => new
				{
					Key = key,
					Value = value
				}))
			{
				// The indexer overwrites rather than throws, although keys from a sorted set are
				// already distinct.
				lookup[pair.Key] = pair.Value;
			}

			return lookup;
		}

		/// <inheritdoc cref="ISettings{TRoot}.Subscribe{T}" />
		public void Subscribe<T>(Expression<Func<TRoot, T>> callChain, Action action, object subscriptionId = null)
		{
			subscribersManager.Subscribe(callChain, action, subscriptionId);
		}

		/// <inheritdoc cref="ISettings{TRoot}.Unsubscribe" />
		public void Unsubscribe(object subscriptionId)
		{
			subscribersManager.Unsubscribe(subscriptionId);
		}

		/// <summary>
		/// Obtains a provider based on its type.
		/// </summary>
		/// <typeparam name="TProvider">The type of the provider.</typeparam>
		/// <returns>The instance of the provider.</returns>
		/// <exception cref="InvalidOperationException">When there is no provider of this type in the configuration.</exception>
		/// <exception cref="InvalidOperationException">When are more providers with this same type in the configuration.</exception>
		public TProvider GetProvider<TProvider>()
			where TProvider : IReadOnlyProvider
		{
			// Matches the exact runtime type only, so a subclass of TProvider is not found; Single
			// throws when there are zero matches or more than one.
			return (TProvider)providers.Single(provider => provider.GetType() == typeof(TProvider));
		}
	}
}
