using System.Collections.Generic;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.BimApi;
using SyneLin.OpenModel.Geometry3D;

namespace PrideZa.CSiLink.BimApi
{
	/// <summary>
	/// A frame as a member: its cross-section named by the section's name in the program, read
	/// through the cross-section importer when it is asked for.
	/// </summary>
	internal class Member1D : IdeaMember1D
	{
		private IIdeaCrossSection crossSection;

		public Member1D(string label) : base(label)
		{
		}

		/// <summary>
		/// Name of the frame's section.
		/// </summary>
		public string CrossSectionNo { get; set; }

		/// <summary>
		/// Length of the frame, metres.
		/// </summary>
		public double Length { get; set; }

		public override IIdeaCrossSection CrossSection
		{
			get
			{
				if (crossSection == null && !string.IsNullOrEmpty(CrossSectionNo))
				{
					crossSection = BimLinkScope.Current.BimApiImporter.Get<IIdeaCrossSection>(CrossSectionNo);
				}
				return crossSection;
			}
			set => crossSection = value;
		}
	}

	/// <summary>
	/// A straight segment between two points of the program, named by their labels.
	/// </summary>
	internal class Segment3D : IdeaLineSegment3D, IIdeaSegment3D
	{
		public Segment3D(string label) : base(label)
		{
		}

		public string StartNodeNo { get; set; }

		public string EndNodeNo { get; set; }

		IIdeaNode IIdeaSegment3D.StartNode => BimLinkScope.Current.BimApiImporter.Get<IIdeaNode>(StartNodeNo);

		IIdeaNode IIdeaSegment3D.EndNode => BimLinkScope.Current.BimApiImporter.Get<IIdeaNode>(EndNodeNo);
	}

	/// <summary>
	/// A span of a non-prismatic frame, its sections named by their names in the program.
	/// </summary>
	internal class Span : IdeaSpan
	{
		public Span(string label) : base(label)
		{
		}

		public string StartCrossSectionNo { get; set; }

		public string EndCrossSectionNo { get; set; }

		public override IIdeaCrossSection StartCrossSection
		{
			get => base.StartCrossSection ??= BimLinkScope.Current.BimApiImporter.Get<IIdeaCrossSection>(StartCrossSectionNo);
			set => base.StartCrossSection = value;
		}

		public override IIdeaCrossSection EndCrossSection
		{
			get => base.EndCrossSection ??= BimLinkScope.Current.BimApiImporter.Get<IIdeaCrossSection>(EndCrossSectionNo);
			set => base.EndCrossSection = value;
		}
	}
}
