using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Diagnostics;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings
{
	public class MigrationService<TRoot> : IMigrationService<TRoot>
		where TRoot : IRoot, new()
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharedsettings.migrationservice");
		private readonly IKeyBuilder keyBuilder;
		private readonly IValuesToObjectTreeConverter valuesToObjectTreeConverter;

		public MigrationService(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
		{
			this.keyBuilder = keyBuilder;
			this.valuesToObjectTreeConverter = valuesToObjectTreeConverter;
		}
		public void Migrate<T>(Expression<Func<TRoot, T>> callChain, IWriteOnlyProvider provider, Func<T> valuesExtractor)
		{

			var currentValue = valuesExtractor();
			var keysWithVersionOne = BuildKeysWithVersionOne(callChain);
			// The converted values must come out in the same order as the keys, which are sorted
			// by ordinal property name.
			var valuesObjectTree = valuesToObjectTreeConverter.ConvertBack(currentValue);
			// Zip stops at the shorter sequence, so extra keys or extra values are dropped
			// silently.
			var itemsToSave = KeysAndValuesToSingleCollection(keysWithVersionOne, valuesObjectTree);
			provider.Write(itemsToSave);
		}
		public async Task MigrateAsync<T>(Expression<Func<TRoot, T>> callChain, IWriteOnlyProvider provider, 
			Func<CancellationToken, Task<T>> valuesExtractor,
			 CancellationToken cancellationToken = default)
		{
			ideaLogger.LogDebug("Shared setting migrating started to writing values from {FuncName} with {CallChain}  to {Provider} ", valuesExtractor.GetType(), callChain.ToString(), provider.GetType().Name);
			// The extractor runs before keys are built, so an extractor failure leaves the
			// provider untouched.
			var currentValue = await valuesExtractor(cancellationToken);
			var keysWithVersionOne = BuildKeysWithVersionOne(callChain);
			var valuesObjectTree = valuesToObjectTreeConverter.ConvertBack(currentValue);
			var itemsToSave = KeysAndValuesToSingleCollection(keysWithVersionOne, valuesObjectTree);
			ideaLogger.LogDebug("Updated {Count} properties in {Provider}",itemsToSave.Count, provider.GetType().Name);
			// The cancellation token is not passed to the write, so cancellation only affects
			// value extraction.
			await provider.WriteAsync(itemsToSave);
		}

		/// <summary>
		/// Settings Keys must always have fixed length. For migration purposes we need to create Keys with version 1,
		/// so it doesn't matter to what type Setting was converted. 
		/// </summary>
		private IEnumerable<Key> BuildKeysWithVersionOne<T>(Expression<Func<TRoot, T>> callChain)
		{
			// Every key is reset to version 1 so migrated values land on the original keys no
			// matter what version attributes say now.
			return keyBuilder.BuildKeys(callChain).Select(key => new Key(key.KeyParts, 1));
		}

		/// <summary>
		/// Zip Keys and Values with same IL to single collection.
		/// We have to make assumption that Values and Keys has built from same data,
		/// so they have same order of elements.
		/// In this function we keys on position i are zipped with value on position i, so if they are not build in same order wrong Values
		/// would be set for Keys.
		/// </summary>
		private static SortedDictionary<Key, object> KeysAndValuesToSingleCollection(IEnumerable<Key> keys, IEnumerable<object> values)
		{
			var simpleDictionary = new SortedDictionary<Key, object>();
			foreach (var keyValue in keys.Zip(values, (key, value) => new { key, value }))
			{
				// The indexer overwrites, so two keys that compare equal keep only the later
				// value.
				simpleDictionary[keyValue.key] = keyValue.value;
			}

			return simpleDictionary;
		}

	}
}
