namespace GALVENO.UI
{
    /// <summary>
    /// Settings for AutoExpandController
    /// </summary>
    public class NavigatorSetting
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NavigatorSetting(int expander, int button, int buttonClick)
        {
            // Holds plain indices only; nothing here checks them against the controller's ranges.
            ActiveExpanderIndex = expander;
            ActiveButtonIndex = button;
            ActiveButtonWithOnClickIndex = buttonClick;
        }

        /// <summary>
        /// Index of active expander
        /// </summary>
        public int ActiveExpanderIndex { get; set; }

        /// <summary>
        /// Index of active button
        /// </summary>
        public int ActiveButtonIndex { get; set; }

        /// <summary>
        /// Index of active expander and button with OnClick event handled for this button
        /// </summary>
        public int ActiveButtonWithOnClickIndex { get; set; }
    }
}
