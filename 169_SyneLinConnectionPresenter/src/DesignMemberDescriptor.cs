/*
 * Holds a design member, a connection point's position on it and two offsets. The member and
 * position are fixed at construction, while both offsets stay settable.
 */
using GALVENO.Common.CheckMember;

namespace SyneLin.ConnectionPresenter
{
	public class DesignMemberDescriptor
	{
		public DesignMemberDescriptor( IDesignMember designMember, double connectionPointPosition, double offset1, double offset2)
		{
			DesignMember = designMember;
			ConnectionPointPosition = connectionPointPosition;
			Offset1 = offset1;
			Offset2 = offset2;
		}

		public IDesignMember DesignMember { get; }
		public double ConnectionPointPosition { get; }
		public double Offset1 { get; set; }
		public double Offset2 { get; set; }
	}
}
