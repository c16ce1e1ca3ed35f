using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using PrideZa.Diagnostics;
using PrideZa.Launcher.Models;
using System.Collections.ObjectModel;
using System.Linq;
using System;

namespace PrideZa.Launcher.ViewModels;

/// <summary>
/// Viewmodel of a main listing of modules.
/// </summary>
public partial class ContentViewModel : ObservableRecipient, 
    IRecipient<InitialInfoChangedMessage>,
    IRecipient<TileContentChangedMessage>
{
    #region private fields

    private readonly IIdeaLogger ideaLogger;

    [ObservableProperty]
    private ObservableCollection<ObservableTile>? gridLayout;

    [ObservableProperty]
    private bool isLoading = true;

    #endregion

    /// <summary>
    /// Initializes new instance of <see cref="ContentViewModel"/>.
    /// </summary>
    public ContentViewModel(IIdeaLogger ideaLogger)
    {
        this.ideaLogger = ideaLogger;
    }

    /// <summary>
    /// Messaging called when initial data is changed.
    /// </summary>
    /// <param name="message"><see cref="InitialInfoChangedMessage"/> new data.</param>
    public void Receive(InitialInfoChangedMessage message)
    {
        try
        {
            // One observable tile per incoming tile, in the same order, so a tile's position here
            // is the TileIndex used by content updates.
            var gridLayout = message.Value.Tiles.Select(tile => new ObservableTile(tile.Layout));
            GridLayout = new ObservableCollection<ObservableTile>(gridLayout);
            // Loading ends only after the grid is built; if building throws, the loading state
            // stays on.
            IsLoading = false;
        }
        catch (Exception ex)
        {
            ideaLogger.LogError("Failed to display tile layout", ex);
        }
    }

    /// <summary>
    /// Messaging called when the content of tile should be updated.
    /// </summary>
    /// <param name="message"><see cref="TileContentChangedMessage"/> new data.</param>
    public void Receive(TileContentChangedMessage message)
    {
        try
        {
            // Throws if no layout has arrived yet or the index is out of range; the exception is
            // logged and the update is dropped.
            GridLayout![message.Value.TileIndex].HtmlContent = message.Value.HtmlContent;
        }
        catch (Exception ex)
        {
            ideaLogger.LogError("Failed to display tile content", ex);
        }
    }

    #region commands

    /// <summary>
    /// Command called when the content view is shown.
    /// </summary>
    [RelayCommand]
    private void Loaded()
    {
        try
        {
            // Activation registers both Receive handlers; messages sent before this point are not
            // delivered to this instance.
            IsActive = true;
        }
        catch (Exception ex)
        {
            ideaLogger.LogError("Viewmodel loading failed", ex);
        }
    }
    #endregion

}
