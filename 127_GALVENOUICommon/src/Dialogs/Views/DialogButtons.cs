namespace GALVENO.UI.Common.Dialogs.Views
{
    /// <summary>
    /// Button set.
    /// </summary>
    public enum DialogButtons
    {
        /// <summary>
        /// Names the set of buttons shown, not the button the user pressed.
        /// </summary>
        YesNo,
        YesNoClose,
        Close,
        OkClose
    }
}
