/*
 * Dialog kinds; None is zero, so it is the default value.
 */
namespace GALVENO.UI.Common.Dialogs.Views
{
    /// <summary>
    /// Dialog type.
    /// </summary>
    public enum DialogType
    {
        None,
        Error,
        Warning,
        Information,
        Question
    }
}
