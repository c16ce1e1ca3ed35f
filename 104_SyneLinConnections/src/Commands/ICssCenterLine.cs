using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// The centre line of a cross-section: its segments (webs, flanges ...) and the links where one
	/// segment meets another.
	/// </summary>
	public interface ICssCenterLine
	{
		IList<ICssCenterLineSegment> Segments { get; }

		IEnumerable<ICssCenterLineSegment> SegmentList { get; }

		IEnumerable<ICssCenterLineSegment> GetSegments();

		IEnumerable<ICssCenterLineLink> Links { get; }

		IEnumerable<ICssCenterLineLink> LinkList { get; }
	}

	/// <summary>
	/// Where two segments of a centre line meet: the slave segment meets the master at the given
	/// relative positions along each.
	/// </summary>
	public interface ICssCenterLineLink
	{
		ICssCenterLineSegment Master { get; }

		ICssCenterLineSegment Slave { get; }

		/// <summary>Relative position of the link along the master segment.</summary>
		double MasterPosition { get; }

		/// <summary>Relative position of the link along the slave segment (0 or 1: the slave ends on the master).</summary>
		double SlavePosition { get; }

		/// <summary>The segment the link starts at.</summary>
		ICssCenterLineSegment StartSegment { get; }

		/// <summary>The segment the link ends at.</summary>
		ICssCenterLineSegment EndSegment { get; }
	}
}
