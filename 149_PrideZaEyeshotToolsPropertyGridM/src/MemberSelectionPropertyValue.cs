/*
 * Holds, in get-only properties, the connection point being edited and the model items chosen for
 * it. The control creates a new instance after each completed pick.
 */
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace PrideZa.EyeshotTools.PropertyGrid.MemberSelection
{
	public class MemberSelectionPropertyValue
	{
		public IConnectionPoint ConnectionPoint { get; }

		public ICollection<IModelItem> DesignMembers { get; }

		public MemberSelectionPropertyValue(IConnectionPoint connectionPoint, ICollection<IModelItem> designMembers)
		{
			ConnectionPoint = connectionPoint;
			DesignMembers = designMembers;
		}
	}
}
