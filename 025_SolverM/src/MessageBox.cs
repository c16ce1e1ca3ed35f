using SolverMc;

namespace SolverM
{
    // The manager asks its questions in the old message-box form; these pass them to the
    // dialog layer (SolverMc.Ui), which shows them in the window build and answers with the
    // default (writing the text to the error output) without a window.

    public enum MessageBoxButton { OK, OKCancel, YesNoCancel, YesNo }

    public enum MessageBoxImage { None, Error, Question, Warning, Information }

    public enum MessageBoxResult { None, OK, Cancel, Yes, No }

    public enum MessageBoxOptions { None, DefaultDesktopOnly }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string text)
            => Show(text, string.Empty);

        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None, MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None)
        {
            UiResult r = Ui.Current.Show(text, caption, ToUi(button), ToUi(icon), ToUi(defaultResult));
            switch (r)
            {
                case UiResult.Ok: return MessageBoxResult.OK;
                case UiResult.Cancel: return MessageBoxResult.Cancel;
                case UiResult.Yes: return MessageBoxResult.Yes;
                case UiResult.No: return MessageBoxResult.No;
                // Abort and a timeout count as cancelling the question.
                case UiResult.Abort:
                case UiResult.Timeout: return MessageBoxResult.Cancel;
                default: return MessageBoxResult.None;
            }
        }

        private static UiButtons ToUi(MessageBoxButton b)
        {
            switch (b)
            {
                case MessageBoxButton.OKCancel: return UiButtons.OkCancel;
                case MessageBoxButton.YesNoCancel: return UiButtons.YesNoCancel;
                case MessageBoxButton.YesNo: return UiButtons.YesNo;
                default: return UiButtons.Ok;
            }
        }

        private static UiIcon ToUi(MessageBoxImage i)
        {
            switch (i)
            {
                case MessageBoxImage.Error: return UiIcon.Error;
                case MessageBoxImage.Question: return UiIcon.Question;
                case MessageBoxImage.Warning: return UiIcon.Warning;
                case MessageBoxImage.Information: return UiIcon.Information;
                default: return UiIcon.None;
            }
        }

        private static UiResult ToUi(MessageBoxResult r)
        {
            switch (r)
            {
                case MessageBoxResult.OK: return UiResult.Ok;
                case MessageBoxResult.Cancel: return UiResult.Cancel;
                case MessageBoxResult.Yes: return UiResult.Yes;
                case MessageBoxResult.No: return UiResult.No;
                default: return UiResult.None;
            }
        }
    }
}
