namespace PrideZa.Launcher.Models;

/// <summary>
/// Represents the result returned from the feedback submission popup.
/// </summary>
public record FeedbackRequest(string FeedbackText)
{
}
