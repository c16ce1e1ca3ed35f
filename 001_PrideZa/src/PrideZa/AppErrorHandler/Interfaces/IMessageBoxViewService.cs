namespace PrideZa.AppErrorHandler.Interfaces
{
    /// <summary>
    /// A message box view: shown modally, shown while the caller works on (a busy notice), closed.
    /// </summary>
    public interface IMessageBoxViewService
    {
        void Show();

        void Wait();

        void Close();
    }
}
