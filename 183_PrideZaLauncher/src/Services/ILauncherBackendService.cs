/*
 * Backend calls that fetch start data for the current version, download HTML from a URI and send
 * feedback. Each call accepts a cancellation token.
 */
using PrideZa.Launcher.Models;

namespace PrideZa.Launcher.Services
{
	public interface ILauncherBackendService
	{
		Task<Response> FetchInitialDataAsync(Version currentVersion, CancellationToken cancellationToken);
		Task<string> FetchHtmlAsync(Uri uri, CancellationToken cancellationToken);
		Task SendFeedbackAsync(FeedbackRequest feedback, CancellationToken cancellationToken);
	}
}
