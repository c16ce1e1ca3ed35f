using System;

namespace PrideZa.Launcher.Models;

/// <summary>
/// New business message
/// </summary>
/// <param name="Id">the same Id remind it in the list of DismissedBusinessMessage</param>
public record BusinessMessage(
    string Content,
    string Id,
    TimeSpan DismissInterval,
    CallToAction CallToAction);

/// <summary>
/// Record that message was dismissed
/// </summary>
/// <param name="Id">the same Id as in the BusinessMessage</param>
/// <param name="DismissInterval">copy the DismissInterval from BusinessMessage</param>
public record DismissedBusinessMessage(string Id, DateTime StartDate, TimeSpan DismissInterval);

/// <summary>
/// Optional subitem for BusinessMessage describe url link with action message
/// </summary>
/// <param name="Content">text for action message</param>
/// <param name="Link">for URL navigation</param>
public record CallToAction(string Content, Uri Link);
