using System;
using System.Threading.Tasks;
using PrideZa.Diagnostics;

namespace PrideZa.AppErrorHandler.Interfaces
{
    /// <summary>
    /// Reports an exception (to the application log and Sentry) and presents it to the user, at the
    /// presentation and reporting severity the method names.
    /// </summary>
    public interface IErrorHandler
    {
        void HandleError(IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters errorHandlingParameters = default);

        void HandleCritical(IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters errorHandlingParameters = default);

        void HandleWarningWithCallback(Action callback, IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters errorHandlingParameters = default);

        void HandleErrorWithCallback(Action callback, IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters errorHandlingParameters = default);

        void HandleCriticalWithCallback(Action callback, IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters errorHandlingParameters = default);

        Task HandleWarningAsync(IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters errorHandlingParameters = default);

        Task HandleErrorAsync(IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters errorHandlingParameters = default);

        Task HandleCriticalAsync(IIdeaLogger appLogger, Exception exception, string logMessage, object[] logMessagePropertyValues = default, ErrorHandlingParameters errorHandlingParameters = default);
    }
}
