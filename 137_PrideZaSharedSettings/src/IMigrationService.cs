using System;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings
{
	/// <summary>
	/// Writes settings kept elsewhere (old stores) into a provider under version 1 keys.
	/// </summary>
	public interface IMigrationService<TRoot>
		where TRoot : IRoot, new()
	{
		void Migrate<T>(Expression<Func<TRoot, T>> callChain, IWriteOnlyProvider provider, Func<T> valuesExtractor);

		Task MigrateAsync<T>(Expression<Func<TRoot, T>> callChain, IWriteOnlyProvider provider, Func<CancellationToken, Task<T>> valuesExtractor, CancellationToken cancellationToken = default);
	}
}
