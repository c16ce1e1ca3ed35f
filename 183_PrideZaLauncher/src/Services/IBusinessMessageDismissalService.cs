/*
 * Records dismissed business messages and picks one from a list that is not yet dismissed,
 * returning null when none is found.
 */
using PrideZa.Launcher.Models;

namespace PrideZa.Launcher.Services;

public interface IBusinessMessageDismissalService
{
	Task DismissMessageAsync(BusinessMessage message, CancellationToken cancellationToken = default);

	Task<BusinessMessage?> GetNotDismissedMessageAsync(List<BusinessMessage> messages, CancellationToken cancellationToken = default);
}
