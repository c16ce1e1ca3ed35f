using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
	/// <summary>
	/// A source of settings values. Fetch gives one value per key, in the keys' order, null for a
	/// key it does not hold.
	/// </summary>
	public interface IReadOnlyProvider
	{
		List<object> Fetch(SortedSet<KeyWithType> keys);

		Task<List<object>> FetchAsync(SortedSet<KeyWithType> keys, CancellationToken cancellationToken = default);

		SortedDictionary<Key, object> FetchAll();

		Task<SortedDictionary<Key, object>> FetchAllAsync(CancellationToken cancellationToken = default);
	}
}
