using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Common
{
	/// <summary>
	/// Tells whether a newer release of the application is out.
	/// </summary>
	public interface IVersionIndicatorService
	{
		Task<bool> IsNewVersionAvailableAsync(CancellationToken cancellationToken = default);
	}
}
