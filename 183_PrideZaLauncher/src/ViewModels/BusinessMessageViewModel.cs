/*
 * Shows at most one business message banner and handles closing it or following its link. Loaded
 * activates the recipient so that InitialInfoChangedMessage reaches Receive, then hands this
 * instance to the initial data updater. Receive asks the dismissal service which message to show
 * and stores it in DisplayedBusinessMessage, the state that the close and call-to-action commands
 * read. Each entry point catches its own exceptions. Only a call-to-action failure goes to the
 * error handler; the others are just logged.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.Launcher.Models;
using PrideZa.Launcher.Services;
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;

namespace PrideZa.Launcher.ViewModels;

/// <summary>
/// ViewModel for the business message banner.
/// </summary>
public partial class BusinessMessageViewModel : ObservableRecipient, IRecipient<InitialInfoChangedMessage>
{
    #region private fields

    private readonly IErrorHandler errorHandler;
    private readonly IIdeaLogger ideaLogger;
    private readonly IModuleLauncher moduleLauncher;
    private readonly IInitialDataUpdater initialDataUpdater;
    private readonly IBusinessMessageDismissalService businessMessageDismissalService;

    #endregion

    /// <summary>
    /// Initializes new instance of <see cref="BusinessMessageViewModel"/>.
    /// </summary>
    /// <param name="errorHandler"><see cref="IErrorHandler"/></param>
    /// <param name="ideaLogger"><see cref="IIdeaLogger"/></param>
    /// <param name="moduleLauncher"><see cref="IModuleLauncher"/></param>
    /// <param name="initialDataUpdater"><see cref="IInitialDataUpdater"/></param>
    /// <param name="businessMessageDismissalService"><see cref="IBusinessMessageDismissalService"/></param>
    public BusinessMessageViewModel(
        IErrorHandler errorHandler,
        IIdeaLogger ideaLogger,
        IModuleLauncher moduleLauncher,
        IInitialDataUpdater initialDataUpdater,
        IBusinessMessageDismissalService businessMessageDismissalService)
    {
        this.ideaLogger = ideaLogger;
        this.errorHandler = errorHandler;
        this.moduleLauncher = moduleLauncher;
        this.initialDataUpdater = initialDataUpdater;
        this.businessMessageDismissalService = businessMessageDismissalService;
    }

    #region properties

    [ObservableProperty]
    private BusinessMessage? displayedBusinessMessage;

    #endregion

    #region commands

    /// <summary>
    /// Command called when the view is shown.
    /// </summary>
    [RelayCommand]
    private void Loaded()
    {
        try
        {
            // Setting IsActive makes ObservableRecipient register this instance's IRecipient
            // handlers, so Receive can run from this point on.
            IsActive = true;
            // Runs after activation, so messages sent from now on are also delivered.
            initialDataUpdater.CallReceiveIfDataExists(this);
        }
        catch (Exception ex)
        {
            ideaLogger.LogError("Viewmodel loading failed", ex);
        }
    }

    [RelayCommand]
    private async Task CloseMessageAsync(CancellationToken cancellationToken)
    {
        try
        {
            // The message is captured before the property is cleared, because the dismissal
            // service needs it after the banner is gone.
            var messageToSave = DisplayedBusinessMessage;
            // Clearing first hides the banner at once, even if saving the dismissal later fails or
            // is cancelled.
            DisplayedBusinessMessage = null;
            // A close with no banner showing does nothing more and logs no event.
            if (messageToSave != null)
            {
                await businessMessageDismissalService.DismissMessageAsync(messageToSave, cancellationToken);
                ideaLogger.LogEventInformation(new NavigationClickEvent("Dismissed business message", "button"));
            }
        }
        catch (Exception ex)
        {
            ideaLogger.LogError("Failed to persist info about dismissed message", ex);
        }
    }

    [RelayCommand]
    private void NavigateCallToAction()
    {
        try
        {
            // Nothing is opened or logged unless a message with a call-to-action link is showing.
            if (DisplayedBusinessMessage?.CallToAction?.Link != null)
            {
                moduleLauncher.OpenWebApp(DisplayedBusinessMessage.CallToAction.Link);
                ideaLogger.LogEventInformation(new NavigationClickEvent($"Business message CTA {DisplayedBusinessMessage?.CallToAction?.Link}", "button"));
            }
        }
        catch (Exception ex)
        {
            // Unlike the other handlers, this failure goes to the error handler as well as being
            // logged.
            errorHandler.HandleError(ideaLogger, ex, "Failed to open action");
        }
    }
    #endregion

    /// <inheritdoc />
    public async void Receive(InitialInfoChangedMessage message)
    {
        // Receive is async void, so an exception that escaped here would be raised on the
        // synchronization context instead of reaching the messenger.
        try
        {
            var messageToDisplay = await businessMessageDismissalService.GetNotDismissedMessageAsync(message.Value.BusinessMessages);
            // A null result leaves any banner already showing in place rather than clearing it.
            if (messageToDisplay != null)
            {
                DisplayedBusinessMessage = messageToDisplay;
            }
        }
        catch (Exception ex)
        {
            ideaLogger.LogError("Failed to load message", ex);
        }
    }
}
