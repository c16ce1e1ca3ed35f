using CommunityToolkit.Mvvm.Messaging.Messages;
using PrideZa.Launcher.Services;

namespace PrideZa.Launcher.Models;

/// <summary>
/// Represents a message containing the result of an initial information request.
/// </summary>
/// <param name="response">The response containing the result of the initial information request.</param>
public class InitialInfoChangedMessage(Response response) : ValueChangedMessage<Response>(response)
{
}
