/*
 * Keeps a JSON file of dismissed business messages in a PrideZa folder under the system temp path
 * and uses it to choose which message to show. GetNotDismissedMessageAsync reads the file and
 * filters the given messages against it, while DismissMessageAsync reads it, appends an entry and
 * writes it back. Both treat the file as empty when it is missing or is not valid JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Diagnostics;
using PrideZa.Launcher.Models;
using PrideZa.Launcher.Other;

namespace PrideZa.Launcher.Services;

public class BusinessMessageDismissalService : IBusinessMessageDismissalService
{
	private readonly IFileSystem fileSystem;

	private readonly IIdeaLogger ideaLogger;

	public BusinessMessageDismissalService(IFileSystem fileSystem, IIdeaLogger ideaLogger)
	{
		this.fileSystem = fileSystem;
		this.ideaLogger = ideaLogger;
	}

	public async Task<BusinessMessage> GetNotDismissedMessageAsync(List<BusinessMessage> messages, CancellationToken cancellationToken = default(CancellationToken))
	{
		BusinessMessage businessMessage = null;
		try
		{
			string contents = await fileSystem.File.ReadAllTextAsync(GetDismissedMessagesFileLocation(), cancellationToken);
			List<DismissedBusinessMessage> list = JsonSerializer.Deserialize<List<DismissedBusinessMessage>>(contents, Global.SerializerOptions) ?? new List<DismissedBusinessMessage>();
			// Picks the first message, in list order, that has no active dismissal with the same
			// Id. A dismissal stays active until StartDate plus DismissInterval passes, so a
			// message dismissed at 10:00 with a 2-hour interval stays hidden until 12:00. Returns
			// null when every message is hidden or the list is empty.
			businessMessage = messages.FirstOrDefault((BusinessMessage message) => !list.Any((DismissedBusinessMessage dm) => dm.Id == message.Id && dm.StartDate.Add(dm.DismissInterval) >= DateTime.UtcNow));
		}
		catch (JsonException)
		{
			ideaLogger.LogInformation("File with dismissed messages is corrupted");
			// A corrupted file hides nothing, so the first message is shown, or null for an empty
			// list.
			businessMessage = messages.FirstOrDefault();
		}
		catch (Exception ex) when (ex is FileNotFoundException || ex is DirectoryNotFoundException)
		{
			ideaLogger.LogInformation("Dismissed messages file does not exist so returning a first business message instead", ex);
			// A missing file or folder means nothing has been dismissed yet, so the first message
			// is chosen in the same way.
			businessMessage = messages.FirstOrDefault();
		}
		ideaLogger.LogInformation((businessMessage == null) ? "No business message picked" : ("Picked a business message with ID " + businessMessage.Id));
		return businessMessage;
	}

	public async Task DismissMessageAsync(BusinessMessage message, CancellationToken cancellationToken)
	{
		string filePath = GetDismissedMessagesFileLocation();
		// Creates the folder first so the write below succeeds on first use; if the folder already
		// exists, the call does nothing.
		fileSystem.Directory.CreateDirectory(GetPrideZaTempLocation());
		List<DismissedBusinessMessage> list = new List<DismissedBusinessMessage>();
		try
		{
			list = JsonSerializer.Deserialize<List<DismissedBusinessMessage>>(await fileSystem.File.ReadAllTextAsync(filePath, cancellationToken), Global.SerializerOptions) ?? new List<DismissedBusinessMessage>();
		}
		catch (JsonException)
		{
			ideaLogger.LogInformation("File with dismissed messages is corrupted");
		}
		catch (FileNotFoundException)
		{
			ideaLogger.LogInformation("File with dismissed messages doesn't exist");
		}
		// Earlier entries are kept, so the same Id may appear several times;
		// GetNotDismissedMessageAsync keeps the message hidden while any of those entries is
		// active.
		list.Add(new DismissedBusinessMessage(message.Id, DateTime.UtcNow, message.DismissInterval));
		string contents = JsonSerializer.Serialize(list, Global.SerializerOptions);
		await fileSystem.File.WriteAllTextAsync(filePath, contents, cancellationToken);
		ideaLogger.LogInformation("Business message with ID " + message.Id + " was dismissed");
	}

	private static string GetDismissedMessagesFileLocation()
	{
		return Path.Combine(GetPrideZaTempLocation(), "DismissedBusinessMessages.json");
	}

	private static string GetPrideZaTempLocation()
	{
		return Path.Combine(Path.GetTempPath(), "PrideZa");
	}
}
