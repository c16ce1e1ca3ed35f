using System;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.Launcher.Models;
using PrideZa.Launcher.Services;
using PrideZa.Launcher.Properties;
using System.Threading;

namespace PrideZa.Launcher.ViewModels;

/// <summary>
/// ViewModel for Feedback dialog.
/// </summary>
public partial class FeedbackViewModel : ObservableObject
{
    /// <summary>
    /// Gets or sets a value indicating whether feedback is being sent.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSubmit))]
    private bool isSending;
    private readonly ILauncherBackendService launcherBackendService;

    private readonly Window window;
    private readonly IIdeaLogger ideaLogger;
    private readonly IErrorHandler errorHandler;

    /// <summary>
    /// Gets a value indicating whether feedback can be submitted.
    /// </summary>
    public bool CanSubmit => !IsSending && !string.IsNullOrWhiteSpace(FeedbackText);

    /// <summary>
    /// Gets or sets the feedback text entered by the user.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSubmit))]
    private string feedbackText = string.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="FeedbackViewModel"/> class.
    /// </summary>
    public FeedbackViewModel(Window window, ILauncherBackendService launcherBackendService, IIdeaLogger logger, IErrorHandler errorHandler)
    {
        this.ideaLogger = logger;
        this.errorHandler = errorHandler;
        this.window = window;
        this.launcherBackendService = launcherBackendService;
    }

    /// <summary>
    /// Gets the command to submit feedback.
    /// </summary>
    [RelayCommand]
    private async Task Submit()
    {
        // The command can still run with blank text, so the empty case is checked again here and
        // answered with a notice instead of a request.
        if (string.IsNullOrWhiteSpace(FeedbackText))
        {
            MessageBox.Show(
                Resources.EmptyFeedbackMessage,
                Resources.EmptyFeedbackTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Information);
            return;
        }

        try
        {
            IsSending = true;

            // Send feedback to backend service
            // FeedbackText is guaranteed to be non-null here due to IsNullOrWhiteSpace check above
            var feedbackRequest = new FeedbackRequest(FeedbackText);
            // No cancellation token is passed, so closing the dialog does not stop a send already
            // in progress.
            await launcherBackendService.SendFeedbackAsync(feedbackRequest, CancellationToken.None);

            // Sending is reset before the modal success box so the dialog is back to normal while
            // the box is shown.
            IsSending = false;

            MessageBox.Show(
                Resources.FeedbackSuccessMessage,
                Resources.FeedbackSuccessTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Information);
            // Setting DialogResult closes the window and is valid only when it was opened with
            // ShowDialog.
            window.DialogResult = true;
            window.Close();
        }
        catch (Exception ex)
        {
            // Resetting here lets the user retry after a failure, since CanSubmit depends on this
            // flag.
            IsSending = false;
            await errorHandler.HandleErrorAsync(ideaLogger, ex, "Failed to send feedback");
        }
    }

    /// <summary>
    /// Gets the command to cancel and close the dialog.
    /// </summary>
    [RelayCommand]
    private void Cancel()
    {
        window.DialogResult = false;
        window.Close();
    }
}
