using PrideZa.AppErrorHandler.Common;
using PrideZa.AppErrorHandler.Entities;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.AsyncTools;
using PrideZa.SupportCenterConnector;
using Sentry;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace PrideZa.AppErrorHandler.Services
{
    /// <summary>
    /// Provides functionality for error handling.
    /// </summary>
    public class ErrorHandler : IErrorHandler
    {
        /// <summary>
        /// Default logger for this class.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("apperr.errorhandler", LoggerCreationOptions.InitializePushedProperties);

        /// <summary>
        /// Selects presentation and reporting severity for the error handler.
        /// </summary>
        private readonly ISeveritySelector severitySelector;

        /// <summary>
        /// Provides functionality to query the cloud troubleshooting service for failure details and support center url.
        /// </summary>
        private readonly ICloudTroubleshootingApiService cloudTroubleshootingApiService;

        /// <summary>
        /// Provides functionality to obtain a relative Support Center URL for a given exception.
        /// </summary>
        private readonly ISupportCenterUrlProvider supportCenterUrlProvider;

        /// <summary>
        /// Message box service used for displaying errors.
        /// </summary>
        private readonly IErrorHandlerMessageBoxService messageBoxService;

        /// <summary>
        /// Service used for displaying errors that occur during error handling.
        /// </summary>
        private readonly IWindowsMessageBoxWrapper windowsMessageBoxWrapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorHandler" /> class.
        /// </summary>
        /// <param name="severityFunctionalityProviderSelector">Selects presentation and reporting severity for the error handler.</param>
        /// <param name="cloudTroubleshootingApiService">Cloud troubleshooting service used for querying the cloud service about some errors.</param>
        /// <param name="supportCenterUrlProvider">Provides Support Center URLs.</param>
        /// <param name="messageBoxService">Message box service used for displaying support center dialog messages.</param>
        /// <param name="windowsMessageBoxWrapper">A service that provides simple MessageBox to show basic errors.</param>
        public ErrorHandler(
            ISeveritySelector severityFunctionalityProviderSelector,
            ICloudTroubleshootingApiService cloudTroubleshootingApiService,
            ISupportCenterUrlProvider supportCenterUrlProvider,
            IErrorHandlerMessageBoxService messageBoxService,
            IWindowsMessageBoxWrapper windowsMessageBoxWrapper)
        {
            this.severitySelector = severityFunctionalityProviderSelector;
            this.cloudTroubleshootingApiService = cloudTroubleshootingApiService;
            this.supportCenterUrlProvider = supportCenterUrlProvider;
            this.messageBoxService = messageBoxService;
            this.windowsMessageBoxWrapper = windowsMessageBoxWrapper;
        }

        /// <summary>
        /// Reports and presents the occured error of presentation and reporting severity <i>Error</i>.
        /// </summary>
        /// <param name="appLogger">Logger of the reporting application. It should be the same logger that is used by the reporting class.</param>
        /// <param name="exception">Exception that occured.</param>
        /// <param name="logMessage">Log message that will be used when reporting cannot be performed via <paramref name="exception"/> and throwing the exception should be avoided. Log message preferrably derives from <paramref name="exception"/> message, e.g. <i>Failed to save document, error message: {0}</i>.</param>
        /// <param name="logMessagePropertyValues">Values for the <paramref name="logMessage"/> parameter.</param>
        /// <param name="errorHandlingParameters">Parameters for error reporting and presenting.</param>
        public void HandleError(IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters? errorHandlingParameters = default)
        {
            // The returned task is not awaited, so this returns before logging or the dialog
            // finish. Any failure inside is handled by the internal catch, which shows a plain
            // message box instead.
            HandleExceptionInternalAsync(LogLevel.Error, exception, appLogger, logMessage, logMessagePropertyValues, errorHandlingParameters)
                .FireAndForget();
        }

        /// <summary>
        /// Reports and presents the occured error of presentation and reporting severity <i>Critical</i>.
        /// </summary>
        /// <param name="appLogger">Logger of the reporting application. It should be the same logger that is used by the reporting class.</param>
        /// <param name="exception">Exception that occured.</param>
        /// <param name="logMessage">Log message that will be used when reporting cannot be performed via <paramref name="exception"/> and throwing the exception should be avoided. Log message preferrably derives from <paramref name="exception"/> message, e.g. <i>Failed to save document, error message: {0}</i>.</param>
        /// <param name="logMessagePropertyValues">Values for the <paramref name="logMessage"/> parameter.</param>
        /// <param name="errorHandlingParameters">Parameters for error reporting and presenting.</param>
        public void HandleCritical(IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters? errorHandlingParameters = default)
        {
            HandleExceptionInternalAsync(LogLevel.Critical, exception, appLogger, logMessage, logMessagePropertyValues, errorHandlingParameters)
                .FireAndForget();
        }

        /// <summary>
        /// Reports and presents the occured error of presentation and reporting severity <i>Warning</i>.
        /// </summary>
        /// <param name="callback">Callback that will be executed after dialog has closed.</param>
        /// <param name="appLogger">Logger of the reporting application. It should be the same logger that is used by the reporting class.</param>
        /// <param name="exception">Exception that occured.</param>
        /// <param name="logMessage">Log message that will be used when reporting cannot be performed via <paramref name="exception"/> and throwing the exception should be avoided. Log message preferrably derives from <paramref name="exception"/> message, e.g. <i>Failed to save document, error message: {0}</i>.</param>
        /// <param name="logMessagePropertyValues">Values for the <paramref name="logMessage"/> parameter.</param>
        /// <param name="errorHandlingParameters">Parameters for error reporting and presenting.</param>
        public void HandleWarningWithCallback(Action callback, IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters? errorHandlingParameters = default)
        {
            // ContinueWith runs the callback whether the handling task succeeded or faulted. The
            // callback runs only after the dialog has closed, or after the fallback box is
            // dismissed if handling failed.
            HandleExceptionInternalAsync(LogLevel.Warning, exception, appLogger, logMessage, logMessagePropertyValues, errorHandlingParameters)
                .ContinueWith(t =>
                {
                    // An exception thrown by the callback faults the continuation task and is not
                    // seen by this handler.
                    callback();

                    return Task.CompletedTask;
                })
                .FireAndForget();
        }

        /// <summary>
        /// Reports and presents the occured error of presentation and reporting severity <i>Error</i>.
        /// </summary>
        /// <param name="callback">Callback that will be executed after dialog has closed.</param>
        /// <param name="appLogger">Logger of the reporting application. It should be the same logger that is used by the reporting class.</param>
        /// <param name="exception">Exception that occured.</param>
        /// <param name="logMessage">Log message that will be used when reporting cannot be performed via <paramref name="exception"/> and throwing the exception should be avoided. Log message preferrably derives from <paramref name="exception"/> message, e.g. <i>Failed to save document, error message: {0}</i>.</param>
        /// <param name="logMessagePropertyValues">Values for the <paramref name="logMessage"/> parameter.</param>
        /// <param name="errorHandlingParameters">Parameters for error reporting and presenting.</param>
        public void HandleErrorWithCallback(Action callback, IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters? errorHandlingParameters = default)
        {
            HandleExceptionInternalAsync(LogLevel.Error, exception, appLogger, logMessage, logMessagePropertyValues, errorHandlingParameters)
                .ContinueWith(t =>
                {
                    callback();

                    return Task.CompletedTask;
                })
                .FireAndForget();
        }

        /// <summary>
        /// Reports and presents the occured error of presentation and reporting severity <i>Critical</i>.
        /// </summary>
        /// <param name="callback">Callback that will be executed after dialog has closed.</param>
        /// <param name="appLogger">Logger of the reporting application. It should be the same logger that is used by the reporting class.</param>
        /// <param name="exception">Exception that occured.</param>
        /// <param name="logMessage">Log message that will be used when reporting cannot be performed via <paramref name="exception"/> and throwing the exception should be avoided. Log message preferrably derives from <paramref name="exception"/> message, e.g. <i>Failed to save document, error message: {0}</i>.</param>
        /// <param name="logMessagePropertyValues">Values for the <paramref name="logMessage"/> parameter.</param>
        /// <param name="errorHandlingParameters">Parameters for error reporting and presenting.</param>
        public void HandleCriticalWithCallback(Action callback, IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters? errorHandlingParameters = default)
        {
            HandleExceptionInternalAsync(LogLevel.Critical, exception, appLogger, logMessage, logMessagePropertyValues, errorHandlingParameters)
                .ContinueWith(t =>
                {
                    callback();

                    return Task.CompletedTask;
                })
                .FireAndForget();
        }

        /// <summary>
        /// Reports and presents the occured error of presentation and reporting severity <i>Warning</i>.
        /// </summary>
        /// <param name="appLogger">Logger of the reporting application. It should be the same logger that is used by the reporting class.</param>
        /// <param name="exception">Exception that occured.</param>
        /// <param name="logMessage">Log message that will be used when reporting cannot be performed via <paramref name="exception"/> and throwing the exception should be avoided. Log message preferrably derives from <paramref name="exception"/> message, e.g. <i>Failed to save document, error message: {0}</i>.</param>
        /// <param name="logMessagePropertyValues">Values for the <paramref name="logMessage"/> parameter.</param>
        /// <param name="errorHandlingParameters">Parameters for error reporting and presenting.</param>
        public async Task HandleWarningAsync(IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters? errorHandlingParameters = default)
        {
            // Unlike the fire-and-forget overloads, this lets the caller await until the dialog
            // closes.
            await HandleExceptionInternalAsync(LogLevel.Warning, exception, appLogger, logMessage, logMessagePropertyValues, errorHandlingParameters);
        }

        /// <summary>
        /// Reports and presents the occured error of presentation and reporting severity <i>Error</i>.
        /// </summary>
        /// <param name="appLogger">Logger of the reporting application. It should be the same logger that is used by the reporting class.</param>
        /// <param name="exception">Exception that occured.</param>
        /// <param name="logMessage">Log message that will be used when reporting cannot be performed via <paramref name="exception"/> and throwing the exception should be avoided. Log message preferrably derives from <paramref name="exception"/> message, e.g. <i>Failed to save document, error message: {0}</i>.</param>
        /// <param name="logMessagePropertyValues">Values for the <paramref name="logMessage"/> parameter.</param>
        /// <param name="errorHandlingParameters">Parameters for error reporting and presenting.</param>
        public async Task HandleErrorAsync(IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters? errorHandlingParameters = default)
        {
            await HandleExceptionInternalAsync(LogLevel.Error, exception, appLogger, logMessage, logMessagePropertyValues, errorHandlingParameters);
        }

        /// <summary>
        /// Reports and presents the occured error of presentation and reporting severity <i>Critical</i>.
        /// </summary>
        /// <param name="appLogger">Logger of the reporting application. It should be the same logger that is used by the reporting class.</param>
        /// <param name="exception">Exception that occured.</param>
        /// <param name="logMessage">Log message that will be used when reporting cannot be performed via <paramref name="exception"/> and throwing the exception should be avoided. Log message preferrably derives from <paramref name="exception"/> message, e.g. <i>Failed to save document, error message: {0}</i>.</param>
        /// <param name="logMessagePropertyValues">Values for the <paramref name="logMessage"/> parameter.</param>
        /// <param name="errorHandlingParameters">Parameters for error reporting and presenting.</param>
        public async Task HandleCriticalAsync(IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters? errorHandlingParameters = default)
        {
            await HandleExceptionInternalAsync(LogLevel.Critical, exception, appLogger, logMessage, logMessagePropertyValues, errorHandlingParameters);
        }

        /// <summary>
        /// Reports and presents the occured error of presentation and reporting severity provided by <paramref name="severity"/>.
        /// </summary>
        /// <param name="severity">Presentation severity of the error.</param>
        /// <param name="exception">Exception that occured.</param>
        /// <param name="appLogger">Logger of the reporting application. It should be the same logger that is used by the reporting class.</param>
        /// <param name="logMessage">Log message that will be used when reporting cannot be performed via <paramref name="exception"/> and throwing the exception should be avoided. Log message preferrably derives from <paramref name="exception"/> message, e.g. <i>Failed to save document, error message: {0}</i>.</param>
        /// <param name="logMessagePropertyValues">Values for the <paramref name="logMessage"/> parameter.</param>
        /// <param name="errorHandlingParameters">Parameters for error reporting and presenting.</param>
        private async Task HandleExceptionInternalAsync(LogLevel severity, Exception exception, IIdeaLogger appLogger, string logMessage, object[]? logMessagePropertyValues, ErrorHandlingParameters? errorHandlingParameters)
        {
            // Everything runs inside one try, so a failure anywhere, including argument
            // validation, falls through to the plain fallback dialog. Nothing is rethrown to the
            // caller.
            try
            {
                ValidateArgumentNotNull(exception, nameof(exception));
                ValidateArgumentNotNull(appLogger, nameof(appLogger));
                ValidateArgumentNotNull(logMessage, nameof(logMessage));

                // When the caller passes no parameters, the defaults apply: a new parameter set
                // has no Sentry id, no custom title or message, and no custom dialog.
                if (errorHandlingParameters == null)
                {
                    // Set all ErrorHandlingParameters properties to default value if no errorHandlingParameters are passed
                    errorHandlingParameters = new ErrorHandlingParameters();
                }

                var sentryId = errorHandlingParameters.SentryId;
                // The logging severity can differ from the presentation severity. A caller
                // override wins here, but the branches below can still replace it for linked or
                // information exceptions.
                var loggingSeverity = errorHandlingParameters.LoggingSeverity ?? severity;

                // Switch the reported exception to the root one
                var reportedException = exception.GetNonAggregatedException();
                // Type and message come from the unwrapped exception, so an AggregateException
                // from a task reports its inner failure rather than the wrapper.
                var reportedExceptionType = reportedException.GetType().Name;
                var reportedExceptionMessage = reportedException.Message;

                // The pushed properties stay attached to every debug log line until the method
                // returns, because the using declarations end at method scope.
                using var severityPusher = ideaLogger.PushProperty("ReportSeverity", severity);
                using var exceptionTypePusher = ideaLogger.PushProperty("ExceptionType", reportedExceptionType);
                using var exceptionMessagePusher = ideaLogger.PushProperty("ExceptionMessage", reportedExceptionMessage);

                ideaLogger.LogDebug("Start {ReportSeverity} severity handling {ExceptionType}: '{ExceptionMessage}', log message: '{LogMessage}', dialog title: '{DialogTitle}', dialog message: '{DialogMessage}', sentryId '{SentryId}', logger: '{AppLoggerName}', custom dialog function: {CustomDialogFunction} and append log attachments function: {AppendLogAttachmentsFunction}",
                    severity, reportedExceptionType, reportedExceptionMessage, logMessage, errorHandlingParameters.DialogTitle, errorHandlingParameters.DialogMessage, errorHandlingParameters.SentryId, appLogger.LoggerName,
                    errorHandlingParameters.ShowCustomDialog?.Method.Name ?? "", errorHandlingParameters.AppendLogAttachments?.Method.Name ?? "");

                // Cancellations are logged but never shown to the user.
                bool reportingCanceledException = reportedException is OperationCanceledException;
                bool reportingSupportCenterException = reportedException is SupportCenterLinkedException;

                bool showDialogForOtherException = true;

                SupportCenterLinkedException? supportCenterLinkedException = reportedException as SupportCenterLinkedException;

                // This stays null unless the exception is support-center linked. Disposing a null
                // resource in the using below is a no-op.
                IDisposable? supportCenterTagsPusher = null;

                if (reportingCanceledException)
                {
                    showDialogForOtherException = false;
                }
                else if (reportingSupportCenterException)
                {
                    Ensure.Assert(supportCenterLinkedException != null, "The reported exception should be successfully cast to SupportCenterLinkedException");

                    // Push the support center tags to the logger when dealing with SupportCenterException
                    var supportCentrumTags = SupportCenterTag.FormatForLogging(supportCenterLinkedException.SupportCentrumTags);
                    supportCenterTagsPusher = ideaLogger.PushProperty("SupportCenterTags", supportCentrumTags);
                    // A linked exception may suppress the dialog while still being logged.
                    showDialogForOtherException = supportCenterLinkedException.ShowErrorDialog;
    
                    if (supportCenterLinkedException.ShowErrorDialog)
                    {
                        // Tags are required only when a dialog will be shown, because the support
                        // center URL lookup is driven by them.
                        Ensure.Assert(supportCenterLinkedException.SupportCentrumTags.Count > 0, "SupportCenterLinkedException property SupportCentrumTags cannot be empty");
                    }

                    // Force reporting severity to SupportCenterLinkedException's severity
                    loggingSeverity = supportCenterLinkedException.LoggingSeverity;
                    ideaLogger.LogDebug("Reported exception type {ExceptionType} is derived from SupportCenterLinkedException with tags [{SupportCenterTags}], overriding logging severity to {Severity}",
                        reportedExceptionType, supportCentrumTags, loggingSeverity);
                }
                else if (reportedException is IdeaInformationException)
                {
                    // Force reporting severity to information for IdeaInformationExceptions
                    loggingSeverity = LogLevel.Information;
                }

                // This binds the conditionally created pusher to method scope so it is disposed
                // with the others.
                using var record = supportCenterTagsPusher;

                // Log the exception if it wasn't reported to Sentry
                sentryId = LogExceptionIfNeeded(
                    sentryId,
                    appLogger,
                    severity,
                    loggingSeverity,
                    exception,
                    reportedExceptionType,
                    reportedExceptionMessage,
                    logMessage,
                    logMessagePropertyValues,
                    errorHandlingParameters);

                // The Sentry id is pushed only after logging, since logging may be what produces
                // it.
                using var sentryIdPusher = ideaLogger.PushProperty("SentryId", sentryId);

                if (showDialogForOtherException)
                {
                    // Show the message box dialog
                    await ShowMessageBoxDialog(sentryId, loggingSeverity, severity, reportingSupportCenterException, 
                        appLogger, exception, reportedException, reportedExceptionType, reportedExceptionMessage,
                        supportCenterLinkedException, errorHandlingParameters);
                }
                else
                {
                    ideaLogger.LogDebug("Skipping the showing of the error dialog to the user due to ShowErrorDialog set to false");
                }

                ideaLogger.LogDebug("End {ReportSeverity} handling for error {ExceptionType}", severity, reportedExceptionType);
            }
            catch (Exception secondLevelError)
            {
                // The original exception is passed along so the fallback log names what was being
                // handled, not just the secondary failure.
                HandleErrorOfErrorHandling(exception, secondLevelError);
            }
        }

        /// <summary>
        /// Logs the exception if the <see paramref="sentryId"/> is null or empty.
        /// </summary>
        /// <param name="sentryId">Sentry ID to check.</param>
        /// <returns>Sentry ID of the reported exception.</returns>
        private SentryId? LogExceptionIfNeeded(
            SentryId? sentryId,
            IIdeaLogger appLogger,
            LogLevel severity,
            LogLevel loggingSeverity,
            Exception exception,
            string reportedExceptionType,
            string reportedExceptionMessage,
            string logMessage,
            object[] logMessagePropertyValues = null,
            ErrorHandlingParameters errorHandlingParameters = null)
        {
            // If the sentryId was not provided
            if (IsSentryIdValid(sentryId) == false)
            {
                // With property values, the message is formatted with them. Without them, the
                // overload that takes the attachment callback is used instead, so attachments and
                // format values are never sent together. An empty array counts as no values.
                if (logMessagePropertyValues != null && logMessagePropertyValues.Any())
                {
                    sentryId = appLogger.Log(loggingSeverity, logMessage, exception, logMessagePropertyValues);
                }
                else
                {
                    // This dereferences the parameters without a null check. The internal caller
                    // always supplies a non-null instance.
                    sentryId = appLogger.Log(loggingSeverity, logMessage, exception, errorHandlingParameters.AppendLogAttachments);
                }
            }

            // Validity is checked again because the logger may itself return no id or an empty id,
            // for example when the event was not sent.
            if (IsSentryIdValid(sentryId))
            {
                ideaLogger.LogDebug(
                    "{Severity} severity failure {ExceptionType} '{ExceptionMessage}' reported to Sentry with id {SentryId}",
                    severity,
                    reportedExceptionType,
                    reportedExceptionMessage,
                    sentryId);
            }
            else
            {
                ideaLogger.LogDebug(
                    "{Severity} severity failure {ExceptionType} '{ExceptionMessage}' was not reported to Sentry",
                    severity,
                    reportedExceptionType,
                    reportedExceptionMessage);
            }

            return sentryId;
        }

        /// <summary>
        /// Shows the message box to the user.
        /// </summary>
        /// <param name="sentryId">Sentry ID of the reported exception.</param>
        /// <param name="loggingSeverity">Logging severity of the error.</param>
        /// <param name="presentationSeverity">Presentation severity of the error.</param>
        /// <param name="reportingSupportCenterException">Whether to show support center dialog.</param>
        /// <param name="appLogger">Logger to use.</param>
        /// <param name="exception">Original exception that was passed to the error handler.</param>
        /// <param name="reportedException">Reported exception, based on the passed exception.</param>
        /// <param name="reportedExceptionType">Type of the reported exception.</param>
        /// <param name="reportedExceptionMessage">Message of the reported exception.</param>
        /// <param name="supportCenterLinkedException">If reportedException is support center linked exception.</param>
        /// <param name="errorHandlingParameters">Error handling parameters.</param>
        private async Task ShowMessageBoxDialog(SentryId? sentryId, LogLevel loggingSeverity, LogLevel presentationSeverity, bool reportingSupportCenterException,
            IIdeaLogger appLogger, Exception exception, Exception reportedException, string reportedExceptionType, string reportedExceptionMessage,
            SupportCenterLinkedException supportCenterLinkedException, ErrorHandlingParameters errorHandlingParameters)
        {
            var dialogTitle = errorHandlingParameters.DialogTitle;
            if (string.IsNullOrEmpty(dialogTitle))
            {
                // A null or empty title falls back to a severity-based title. The lookup uses
                // presentation severity, so a warning shown with information logging still gets
                // the warning title.
                dialogTitle = severitySelector.GetDefaultDialogTitle(presentationSeverity);
            }

            var dialogMessage = CommonDialogFuctions.GetDisplayDialogMessage(reportedException, errorHandlingParameters);

            if (errorHandlingParameters.ShowCustomDialog != null)
            {
                // A custom dialog takes priority over both built-in dialogs and is called
                // synchronously. No troubleshooting query is started for it.
                errorHandlingParameters.ShowCustomDialog(dialogMessage, dialogTitle);
            }
            else if (reportingSupportCenterException)
            {
                ideaLogger.LogDebug("Showing the support center dialog");
                // The URL task is started but not awaited here. The dialog receives the running
                // task and can display while the lookup is still in progress.
                Task<string> supportCenterUrlTask = cloudTroubleshootingApiService.GetSupportCenterUrlFromTroubleshootingServiceAsync(
                    supportCenterLinkedException.SupportCentrumTags,
                    supportCenterLinkedException.GetType().Name,
                    supportCenterLinkedException.Message,
                    supportCenterUrlProvider);

                await messageBoxService.ShowSupportCenterErrorDialog(
                    dialogTitle,
                    dialogMessage,
                    supportCenterUrlTask,
                    supportCenterLinkedException.ShowLicenseButton,
                    severitySelector.GetMessageDesign(presentationSeverity),
                    errorHandlingParameters.Owner,
                    reportedExceptionType,
                    errorHandlingParameters.ShowDialogUnderInvisibleWindow);
            }
            else
            {
                ideaLogger.LogDebug("Showing the Sentry reported failure dialog");
                // This query also runs while the dialog is open. Without a valid Sentry id it
                // completes immediately with a not-reported status.
                Task<TroubleshootingReturnEntity> troubleShootingServiceQueryTask = GetErrorStatusFromTroubleshootingServiceAsync(exception, reportedExceptionType, reportedExceptionMessage, sentryId, appLogger, loggingSeverity);

                await messageBoxService
                    .ShowMessageBoxErrorDialogAsync(
                        dialogTitle,
                        dialogMessage,
                        severitySelector.GetMessageDesign(presentationSeverity),
                        troubleShootingServiceQueryTask,
                        errorHandlingParameters.Owner,
                        reportedExceptionType,
                        errorHandlingParameters.ShowDialogUnderInvisibleWindow);
            }
        }

        /// <summary>
        /// Shows simple dialog for error and log it to application.
        /// </summary>
        /// <param name="originalException">Original exception.</param>
        /// <param name="errorHandlingException">Second level (error handling) exception.</param>
        private void HandleErrorOfErrorHandling(Exception originalException, Exception errorHandlingException)
        {
            ideaLogger.LogError(
                "Error happened during error handling of {ExceptionType}: '{ExceptionMessage}'.",
                errorHandlingException,
                originalException?.GetNonAggregatedException().GetType().Name,
                originalException?.GetNonAggregatedException().Message);

            // This bypasses the WPF dispatcher path and custom dialogs so that it works even when
            // those are what failed.
            windowsMessageBoxWrapper.ShowErrorDialog(errorHandlingException.Message, "PrideZa Error");
        }

        /// <summary>
        /// Validates that argument is not null.
        /// </summary>
        /// <typeparam name="TArgument">Type of the argument.</typeparam>
        /// <param name="argumentToValidate">Value of the argument to validate.</param>
        /// <param name="nameOfArgument">Name of the argument. This will be mentioned in the exception.</param>
        private void ValidateArgumentNotNull<TArgument>(TArgument argumentToValidate, string nameOfArgument)
        {
            // Null is tested with generic equality, so non-nullable value types never fail this
            // check.
            string exceptionMessage = $"Argument '{nameOfArgument}' for error handling cannot be null.";
            if (argumentToValidate == null)
            {
                throw new ArgumentNullException(nameOfArgument, exceptionMessage);
            }
        }

        /// <summary>
        /// Gets status of error sent to Sentry from cloud troubleshooting service.
        /// </summary>
        /// <param name="exception">Exception that occured.</param>
        /// <param name="reportedExceptionType">Type name of the reported exception.</param>
        /// <param name="reportedExceptionMessage">Message of the reported exception</param>
        /// <param name="sentryId">Sentry ID of the sent exception to Sentry.</param>
        /// <param name="appLogger">Application logger.</param>
        /// <param name="loggingSeverity">Severity of logged error.</param>
        /// <returns>Troubleshooting service result.</returns>
        private async Task<TroubleshootingReturnEntity> GetErrorStatusFromTroubleshootingServiceAsync(
            Exception exception,
            string reportedExceptionType,
            string reportedExceptionMessage,
            SentryId? sentryId,
            IIdeaLogger appLogger,
            LogLevel loggingSeverity)
        {
            var nonAggregatedExceptionData = GetNonAggregatedExceptionNameAndMessage(exception);
            TroubleshootingReturnEntity troubleshootingReturnEntity;

            try
            {
                // The troubleshooting service is keyed by the Sentry id, so without one there is
                // nothing to look up.
                if (IsSentryIdValid(sentryId) == false)
                {
                    ideaLogger.LogDebug(
                        "Skipped querying the Troubleshooting service for {ExceptionType}: '{ExceptionMessage}' because the exception has not been reported successfully",
                        nonAggregatedExceptionData.exceptionName,
                        nonAggregatedExceptionData.exceptionMessage);
                    return new TroubleshootingReturnEntity { Status = ErrorStatus.NotReportedToSentry };
                }

                // The version reported is this library's assembly version, not the host
                // application's.
                var currentApplicationVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.FormatData();

                var parameters = new CloudTroubleshootingErrorStatusApiParameters
                {
                    AppLogger = appLogger,
                    Exception = exception,
                    AppVersion = currentApplicationVersion,
                    SentryId = sentryId!.Value
                };

                troubleshootingReturnEntity = await cloudTroubleshootingApiService.QueryErrorStatusAsync(parameters, loggingSeverity);

                ideaLogger.LogDebug(
                    "Obtained result {Status} from Troubleshooting service for {ExceptionType}: '{ExceptionMessage}'",
                    troubleshootingReturnEntity.Status,
                    nonAggregatedExceptionData.exceptionName,
                    nonAggregatedExceptionData.exceptionMessage);
            }
            catch (Exception timeoutException) when (timeoutException is TaskCanceledException || timeoutException is Polly.Timeout.TimeoutRejectedException)
            {
                troubleshootingReturnEntity = new TroubleshootingReturnEntity { Status = ErrorStatus.TroubleshootingTimedOut };
                ideaLogger.LogDebug(
                    "Couldn't get troubleshooting service response for {ExceptionType}: '{ExceptionMessage}' within timeout.",
                    timeoutException,
                    nonAggregatedExceptionData.exceptionName,
                    nonAggregatedExceptionData.exceptionMessage);
            }
            catch (Exception genericException)
            {
                troubleshootingReturnEntity = new TroubleshootingReturnEntity { Status = ErrorStatus.TroubleshootingFailedWithError };
                ideaLogger.LogDebug(
                    "Troubleshooting service request failed for {ExceptionType}: '{ExceptionMessage}'",
                    genericException,
                    nonAggregatedExceptionData.exceptionName,
                    nonAggregatedExceptionData.exceptionMessage);
            }

            return troubleshootingReturnEntity;
        }

        /// <summary>
        /// If the <see paramref="sentryId"/> is not null and not empty.
        /// </summary>
        /// <param name="sentryId">Sentry ID to check.</param>
        /// <returns>True if sentry ID is valid.</returns>
        private bool IsSentryIdValid(SentryId? sentryId)
        {
            // Both null and the empty id count as "not reported".
            return sentryId != null && sentryId != SentryId.Empty;
        }

        /// <summary>
        /// Gets type name and message of non aggregated exception.
        /// </summary>
        /// <param name="exception">Exception.</param>
        /// <returns>Type name and message of exception.</returns>
        private (string exceptionName, string exceptionMessage) GetNonAggregatedExceptionNameAndMessage(Exception exception)
        {
            // Both values are null when the exception is null.
            return (exception?.GetNonAggregatedException().GetType().Name, exception?.GetNonAggregatedException().Message);
        }
    }
}
