using System.Threading;
using System.Threading.Tasks;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings.Services
{
	/// <summary>
	/// Copies all settings of one provider into another.
	/// </summary>
	public interface IDataCopyService
	{
		void Copy(IReadOnlyProvider sourceProvider, IWriteOnlyProvider destinationProvider);

		Task CopyAsync(IReadOnlyProvider sourceProvider, IWriteOnlyProvider destinationProvider, CancellationToken cancellationToken = default);
	}
}
