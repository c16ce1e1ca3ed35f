using PrideZa.Store.Presentation;
using Redux;

namespace PrideZa.Store.Actions
{
	/// <summary>
	/// Represents action which set label setup
	/// </summary>
	public class SetLabelSetupAction : IAction
	{
		/// <summary>
		/// Constructor of <see cref="SetLabelSetupAction"/>
		/// </summary>
		public SetLabelSetupAction(LabelSetup labelSetup)
		{
			LabelSetup = labelSetup;
		}

        /// <summary>
        /// Label setup handed to the reducer unchanged; null is not rejected here.
        /// </summary>
        public LabelSetup LabelSetup { get; }

    }
}
