using CommunityToolkit.Mvvm.ComponentModel;
using PrideZa.Launcher.Services;

namespace PrideZa.Launcher.Models;

/// <summary>
/// Represent user control in home tab of application.
/// </summary>
public partial class ObservableTile : ObservableObject
{
    /// <summary>
    /// Layout information.
    /// </summary>
    public Layout Layout { get; set; }

    /// <summary>
    /// Default constructor for the <see cref="ObservableTile"/> class.
    /// </summary>
    /// <param name="layout">Layout information.</param>
    public ObservableTile(Layout layout)
    {
        // HtmlContent is left null here; the view has to cope with a tile that has no content
        // until a TileContentChangedMessage fills it.
        Layout = layout;
    }

    /// <summary>
    /// Default constructor for the <see cref="ObservableTile"/> with HTML content class.
    /// </summary>
    /// <param name="htmlContent">Content of tiles.</param>
    /// <param name="layout">Layout information.</param>
    public ObservableTile(string htmlContent, Layout layout)
    {
        // Layout is set before the content so the generated HtmlContent setter raises change
        // notification on a tile whose layout is already in place.
        Layout = layout;
        HtmlContent = htmlContent;
    }

    /// <summary>
    /// Gets or sets the HTML content of the tile.
    /// </summary>
    [ObservableProperty] private string htmlContent;
}
