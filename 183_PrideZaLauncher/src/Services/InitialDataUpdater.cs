/*
 * Fetches the launcher's start data, stores it and broadcasts it through the default
 * WeakReferenceMessenger. It then loads each tile's HTML in parallel and broadcasts each result
 * tagged with the tile's position. CallReceiveIfDataExists lets a recipient that registers after
 * the broadcast receive the stored data directly.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using PrideZa.Launcher.Models;
namespace PrideZa.Launcher.Services;
public class InitialDataUpdater : IInitialDataUpdater
{
	private readonly ILauncherBackendService launcherBackendService;

	private Response? data;

	public Response? Data => data;

	public InitialDataUpdater(ILauncherBackendService launcherBackendService)
	{
		this.launcherBackendService = launcherBackendService;
	}

	public async Task FetchAsync(Version currentVersion, CancellationToken cancellationToken)
	{
		Response response = await launcherBackendService.FetchInitialDataAsync(currentVersion, cancellationToken);
		Interlocked.Exchange(ref data, response);
		WeakReferenceMessenger.Default.Send(new InitialInfoChangedMessage(response));
		// Continuations run on the caller's synchronization context, which must exist when
		// FetchAsync is called, and they run only for fetches that completed. The index lets
		// receivers match the content to its tile.
		await Task.WhenAll(response.Tiles.Select((Tile tile, int index) =>
			launcherBackendService.FetchHtmlAsync(tile.ContentUri, cancellationToken).ContinueWith(delegate(Task<string> task)
			{
				WeakReferenceMessenger.Default.Send(new TileContentChangedMessage(task.Result, index));
			}, cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext())));
	}

	public void CallReceiveIfDataExists(IRecipient<InitialInfoChangedMessage> recipient)
	{
		if (Data != null)
		{
			recipient.Receive(new InitialInfoChangedMessage(Data));
		}
	}
}
