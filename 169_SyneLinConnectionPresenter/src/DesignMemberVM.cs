/*
 * Builds the drawable form of a design member: its 1D members are split into span elements, and
 * their line segments form one polyline. It also derives drawing offsets for the begin and end
 * from the connections at either end of the member.
 */
using System.Linq;
using System.Collections.Generic;

using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PolyLineStrategy;
using CI.Extension;
using GALVENO.StructModel.Structure;
using GALVENO.Common.CheckMember;
using System.Windows.Media;
using GALVENO.Services.Common;
using GALVENO.Geometry2D;
using SyneLin.Connections.Model;
using StructuralModelTools;

namespace SyneLin.ConnectionPresenter
{
	public class DesignMemberVM : ModelItemVM
	{
		public class ConnectionPointDescriptor
		{
			public ConnectionPointDescriptor( IConnectionPoint connectionPoint, double connectionPointPosition, double offset1, double offset2)
			{
				ConnectionPoint = connectionPoint;
				ConnectionPointPosition = connectionPointPosition;
				Offset1 = offset1;
				Offset2 = offset2;
			}

			public IConnectionPoint ConnectionPoint { get; }
			public double ConnectionPointPosition { get; }
			public double Offset1 { get; }
			public double Offset2 { get; }
		}

		public IPolyLine3D Geometry { get; }

		public IDesignMember DesignMember { get; }

		public IList<IElement1D> Elements { get; }

		public double OffsetXBegin { get; }

		public double OffsetXEnd { get; }

		public DesignMemberVM(IDesignMember designMember, IList<ConnectionPointDescriptor> sortedConnections )
			: base(designMember)
		{
			StructuralModelTools.Creator.ISpanElementCreator elementCreator = new StructuralModelTools.Creator.SpanElementCreator();
			// Elements keep member order, then span order within each member, and the polyline
			// follows the same sequence.
			Elements = designMember.Members.OfType<IMember1D>()
				.SelectMany(m => elementCreator.GetElements(m, true)).ToArray();
			ISegment3D[] segments = Elements.Select(e => e.LineSegment).ToArray();
			Geometry = new PolyLine3D(segments);
			DesignMember = designMember;

			// An offset is set only when the first entry is at exactly position 0 or the last at
			// 1.0. Both offsets stay 0 for a null or empty list.
			if( sortedConnections != null && sortedConnections.Count > 0 )
			{
				if( sortedConnections[0].ConnectionPointPosition.IsZero())
				{
					OffsetXBegin = CalculateDrawingOffset(designMember, sortedConnections[0].ConnectionPoint);
				}

				if( sortedConnections.Last().ConnectionPointPosition.IsEqual(1.0))
				{
					OffsetXEnd = CalculateDrawingOffset(designMember, sortedConnections.Last().ConnectionPoint);
				}
			}
		}

		private double CalculateDrawingOffset( IDesignMember designMemberToMakeOffset, IConnectionPoint connectionPoint)
		{
			// Other design members at the point are filtered to those the tool reports as
			// mergeable with this one. Any such member, plus a length above 0.05 (length * 2 >
			// 0.1), gives 0.1; for example, a length of 0.04 gives 0.08, so the result is 0.
			var connectedDesignMembers = connectionPoint.ConnectedMembers.Select(x => x.DesignMember as IDesignMember).Where(x => x != null && x != designMemberToMakeOffset);
			var otherDesignMembers = DesignMemberTool.GetDesignMembersPossibleToMerge(designMemberToMakeOffset, connectedDesignMembers).Where(x => x != designMemberToMakeOffset);

			double res = 0.0;

			if (otherDesignMembers.Any() && new DesignMemberWrapper(designMemberToMakeOffset).Length * 2.0 > 0.1)
				res = 0.1;

			return res;
		}
	}
}
