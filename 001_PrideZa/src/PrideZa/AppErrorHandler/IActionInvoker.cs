namespace PrideZa.AppErrorHandler
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Runs a callback of the error handling where the application runs its UI work.
    /// </summary>
    public interface IActionInvoker
    {
        Task InvokeAction(string exceptionContext, Action callBackAction);
    }
}
