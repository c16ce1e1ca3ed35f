// Stands in for the MahApps.Metro dialog coordinator (MahApps.Metro.Controls.Dialogs): the
// settings window of 143 registers its instance; nothing here shows a dialog.
namespace MahApps.Metro.Controls.Dialogs
{
    /// <summary>Shows the Metro dialogs of a view model's window.</summary>
    public interface IDialogCoordinator
    {
    }

    /// <summary>The application's dialog coordinator.</summary>
    public class DialogCoordinator : IDialogCoordinator
    {
        public static readonly IDialogCoordinator Instance = new DialogCoordinator();
    }
}
