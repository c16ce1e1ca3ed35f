using GALVENO.StructModel.Structure;
using Redux;

namespace PrideZa.Store.Actions
{
	/// <summary>
	/// Sent when connection point is changed
	/// </summary>
	public class EditConnectionPointAction : IAction
	{
		/// <summary>
		/// Carries a single connection point; for a batch of changes, EditConnectionPointsAction is
		/// used instead.
		/// </summary>
		public EditConnectionPointAction(IConnectionPoint connectionPoint)
		{
			ConnectionPoint = connectionPoint; 
		}

		public IConnectionPoint ConnectionPoint { get; private set; }
	}
}
