namespace GALVENO.UI.Common.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Automation.Peers;

    using PrideZa.Diagnostics;

    public class MyWindowAutomationPeer : WindowAutomationPeer
    {
        /// <summary>
        /// The ideaLogger.
        /// </summary>
        static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ci.ui.common.controls.mywautpeer");

        /// <summary>
        /// Initializes a new instance of the <see cref="MyWindowAutomationPeer" /> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public MyWindowAutomationPeer(Window owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Gets the great name core.
        /// </summary>
        /// <returns>Name of Window</returns>
        protected override string GetNameCore()
        {
            // The empty string is returned when the title is null or reading it fails.
            string name = string.Empty;

            try
            {
                var ownerWindow = (Window)Owner;
                if (ownerWindow.Title != null)
                {
                    name = ownerWindow.Title;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at debug level and swallowed, so automation clients always
                // receive a name and never an exception.
                ideaLogger.LogDebug("GetNameCore failed with {ExcceptionType} {ExceptionMessage}", ex.GetType().Name, ex.Message);
            }

            return name;
        }
    }
}
