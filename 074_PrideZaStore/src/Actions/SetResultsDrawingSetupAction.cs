using PrideZa.Store.Presentation;
using Redux;

namespace PrideZa.Store.Actions
{
	/// <summary>
	/// Represents action which set drawing setup
	/// </summary>
	public class SetResultsDrawingSetupAction : IAction
	{
		/// <summary>
		/// Constructor of <see cref="SetResultsDrawingSetupAction"/>
		/// </summary>
		public SetResultsDrawingSetupAction(ResultsDrawingSetup resultsDrawingSetup)
		{
			ResultsDrawingSetup = resultsDrawingSetup;
		}

        /// <summary>
        /// Setup passed to the reducer exactly as supplied; the constructor does not check it for
        /// null.
        /// </summary>
        public ResultsDrawingSetup ResultsDrawingSetup { get; }
    }
}
