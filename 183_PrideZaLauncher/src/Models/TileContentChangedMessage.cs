using CommunityToolkit.Mvvm.Messaging.Messages;

namespace PrideZa.Launcher.Models;

/// <summary>
/// Represents message used for changing content within home tab of application.
/// </summary>
public class TileContentChangedMessage : ValueChangedMessage<TileContent>
{
    /// <inheritdoc />
    /// <param name="htmlContent">Content of tile.</param>
    /// <param name="tileIndex">index number of tile.</param>
    public TileContentChangedMessage(string htmlContent, int tileIndex) : base(new TileContent(htmlContent, tileIndex))
    {
    }
}
