using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
	/// <summary>
	/// A store settings values are written to.
	/// </summary>
	public interface IWriteOnlyProvider
	{
		void Write(SortedDictionary<Key, object> items);

		Task WriteAsync(SortedDictionary<Key, object> items, CancellationToken cancellationToken = default);
	}
}
