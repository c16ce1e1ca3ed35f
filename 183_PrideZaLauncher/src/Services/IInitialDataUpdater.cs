/*
 * Fetches start data for the running version and keeps it in Data. It can also pass that data to a
 * message recipient when it exists.
 */
using CommunityToolkit.Mvvm.Messaging;
using PrideZa.Launcher.Models;

namespace PrideZa.Launcher.Services;

public interface IInitialDataUpdater
{
	Response Data { get; }
	Task FetchAsync(Version currentVersion, CancellationToken cancellationToken);
	void CallReceiveIfDataExists(IRecipient<InitialInfoChangedMessage> recipient);
}
