using System.Windows;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    /// <summary>
    /// Tooltip provider interface
    /// </summary>
    public interface IToolTipProvider
    {
        /// <summary>
        /// Retrieve tooltip formated or text
        /// </summary>
        string GetToolTip(object sceneItemTag, Point cursorPosition);

        /// <summary>
        /// Getter only, so the provider alone decides this setting and callers cannot change it.
        /// </summary>
        bool ToolTipOnClick { get; }
    }
}
