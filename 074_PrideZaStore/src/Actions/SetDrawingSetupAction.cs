using PrideZa.Store.Presentation;
using Redux;

namespace PrideZa.Store.Actions
{
	/// <summary>
	/// Represents action which set drawing setup
	/// </summary>
	public class SetDrawingSetupAction : IAction
	{
		/// <summary>
		/// Constructor of <see cref="SetDrawingSetupAction"/>
		/// </summary>
		public SetDrawingSetupAction(DrawingSetup drawingSetup)
		{
			DrawingSetup = drawingSetup;
		}

        /// <summary>
        /// Setup passed on exactly as supplied; the constructor does not check it for null.
        /// </summary>
        public DrawingSetup DrawingSetup { get; }
    }
}
