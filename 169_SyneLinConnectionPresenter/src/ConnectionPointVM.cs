/*
 * Wraps a connection point as a model item, with the base forwarding id, name and comparison. It
 * also carries the design member descriptors list as given.
 */
using GALVENO.StructModel.Structure;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	public class ConnectionPointVM : ModelItemVM
	{
		public ConnectionPointVM(IConnectionPoint connectionPoint, List<DesignMemberDescriptor> designMembers)
			: base( connectionPoint)
		{
			ConnectionPoint = connectionPoint;
			this.DesignMembers = designMembers;
		}

		public List<DesignMemberDescriptor> DesignMembers { get; }

		public IConnectionPoint ConnectionPoint { get; }

	}
}
