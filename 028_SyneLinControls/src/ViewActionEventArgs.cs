/*
 * Carries the action string, such as "Zoom" or "Pan", sent with ViewActionUnchecked.
 */
using System;

namespace SyneLin.Controls
{
    public class ViewActionEventArgs : EventArgs
    {
        /// <summary>
        /// Viewport3D action property
        /// </summary>
        public string Action { get; set; }

        public ViewActionEventArgs(string action)
        {
            Action = action;
        }
    }
}
