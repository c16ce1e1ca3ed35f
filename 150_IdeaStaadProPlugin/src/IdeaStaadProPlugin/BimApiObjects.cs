using System.Collections.Generic;
using IdeaStaadProPlugin.BimApi;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.BimApi;
using SyneLin.OpenModel.Geometry3D;

// In the plug-in's own namespace: the member importer (IdeaStaadProPlugin.Importers) uses both
// these and the open model's Model namespace, whose Member1D and Element1D they stand before.
namespace IdeaStaadProPlugin
{
	/// <summary>
	/// A member of one element; its cross-section read through the importers when asked for.
	/// </summary>
	internal class Member1D : IdeaMember1D
	{
		private readonly CrossSectionIdentifier crossSectionId;
		private IIdeaCrossSection crossSection;

		public Member1D(int no, List<IIdeaElement1D> elements, CrossSectionIdentifier crossSectionId) : base(no)
		{
			Name = no.ToString();
			Elements = elements;
			this.crossSectionId = crossSectionId;
		}

		public override IIdeaCrossSection CrossSection
		{
			get => crossSection ??= BimLinkScope.Current.BimApiImporter.Get<IIdeaCrossSection>(crossSectionId);
			set => crossSection = value;
		}
	}

	internal class Element1D : IdeaElement1D
	{
		public Element1D(int no, IIdeaSegment3D segment, IdeaVector3D eccentricityBegin, IdeaVector3D eccentricityEnd) : base(no)
		{
			Name = no.ToString();
			Segment = segment;
			EccentricityBegin = eccentricityBegin;
			EccentricityEnd = eccentricityEnd;
		}
	}

	/// <summary>
	/// The segment of a member between its nodes (by their numbers), in its local system.
	/// </summary>
	internal class Segment3D : IdeaLineSegment3D, IIdeaSegment3D
	{
		public Segment3D(int no, CoordSystem localCoordinateSystem) : base(no)
		{
			LocalCoordinateSystem = localCoordinateSystem;
		}

		public int StartNodeNo { get; set; }

		public int EndNodeNo { get; set; }

		IIdeaNode IIdeaSegment3D.StartNode => BimLinkScope.Current.BimApiImporter.Get<IIdeaNode>(StartNodeNo);

		IIdeaNode IIdeaSegment3D.EndNode => BimLinkScope.Current.BimApiImporter.Get<IIdeaNode>(EndNodeNo);
	}
}
