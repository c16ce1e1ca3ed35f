using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;

namespace PrideZa.ZennefenLink
{
	/// <summary>A member of the host, by its number, with its length in the host and its section number there.</summary>
	public class Member1D : IdeaMember1D
	{
		public Member1D(int no)
			: base(no)
		{
			No = no;
		}

		public int No { get; }

		public int CrossSectionNo { get; set; }

		public double Length { get; set; }
	}

	/// <summary>A span of a tapered member between the host's section numbers at its ends.</summary>
	public class Span : IdeaSpan
	{
		public Span(int no)
			: base(no)
		{
		}

		public int StartCrossSectionNo { get; set; }

		public int EndCrossSectionNo { get; set; }
	}

	/// <summary>A straight segment between two nodes of the host (read through the import).</summary>
	public class Segment3D : IdeaLineSegment3D
	{
		public Segment3D(int startNodeNo, int endNodeNo)
			: base("segment-" + startNodeNo + "-" + endNodeNo)
		{
			StartNode = BimLinkScope.Current.BimApiImporter.Get<IIdeaNode>(startNodeNo);
			EndNode = BimLinkScope.Current.BimApiImporter.Get<IIdeaNode>(endNodeNo);
		}
	}
}
