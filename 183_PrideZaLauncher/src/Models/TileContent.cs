namespace PrideZa.Launcher.Models;

/// <summary>
/// Represents content within home tab of application.
/// </summary>
public record TileContent(string HtmlContent, int TileIndex);
