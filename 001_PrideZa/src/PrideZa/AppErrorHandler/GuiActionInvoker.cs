/*
 * Runs a callback on the WPF application's dispatcher, where failures are only logged, or calls it
 * directly when no Application exists.
 */
namespace PrideZa.AppErrorHandler
{
    using PrideZa.Diagnostics;
    using System;
    using System.Threading.Tasks;

    /// <inheritdoc/>
    public class GuiActionInvoker : IActionInvoker
    {
        /// <inheritdoc/>
        public async Task InvokeAction(string exceptionContext, Action callBackAction)
        {
            if (System.Windows.Application.Current != null)
            {
                await BeginInvokeExceptionHandler.BeginInvokeWithExceptionLogging(System.Windows.Application.Current.Dispatcher, exceptionContext, () => callBackAction());
            }
            else
            {
                // On this path exceptions from the callback propagate to the caller.
                callBackAction();
            }
        }
    }
}
