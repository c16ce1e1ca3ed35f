/*
 * Action carrying a set of changed connection points; the constructor stores the given sequence as
 * it is, without enumerating or checking it.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Structure;
using Redux;

namespace PrideZa.Store.Actions
{
	/// <summary>
	/// Sent when connection point is changed
	/// </summary>
	public class EditConnectionPointsAction : IAction
	{
		public EditConnectionPointsAction(IEnumerable<IConnectionPoint> connectionPoints)
		{
			ConnectionPoints = connectionPoints;
		}

		public IEnumerable<IConnectionPoint> ConnectionPoints { get; private set; }
	}
}
