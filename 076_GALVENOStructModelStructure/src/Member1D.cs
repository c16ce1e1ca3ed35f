using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.BriviDex;
using Alignment = SyneLin.OpenModel.Model.Alignment;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// 1D member: its geometry polyline and the 1D elements on its segments, in segment order.
	/// </summary>
	[IdeaAddToXML]
	public class Member1D : ElementWithAttributes, IMember1D
	{
		private List<IElement1D> elements1D;
		private IPolyLine3D geometry;
		private IMemberTapered memberTapered;
		private Alignment alignment;
		private IHingeElement1D hingeBegin;
		private IHingeElement1D hingeEnd;
		private bool mirrorY;
		private bool mirrorZ;
		private Member1DType member1DType;

		public Member1D()
		{
			elements1D = new List<IElement1D>();
		}

		public override void OnLoad()
		{
			base.OnLoad();
			if (elements1D == null)
			{
				elements1D = new List<IElement1D>();
			}
		}

		/// <summary>
		/// The live list of the elements; element i lies on segment i of Geometry.
		/// </summary>
		public IList<IElement1D> Elements1D
		{
			get { return elements1D; }
		}

		public Member1DType Member1DType
		{
			get { return member1DType; }
			set { if (member1DType != value) { member1DType = value; Modify(); OnPropertyChanged(nameof(Member1DType)); } }
		}

		public IPolyLine3D Geometry
		{
			get { return geometry; }
			set { if (geometry != value) { geometry = value; Modify(); OnPropertyChanged(nameof(Geometry)); } }
		}

		/// <summary>
		/// Cross-section of the member: the one at the beginning of its first element.
		/// </summary>
		public ICrossSection CrossSection
		{
			get { return elements1D.FirstOrDefault()?.CrossSectionBegin; }
		}

		public IMemberTapered MemberTapered
		{
			get { return memberTapered; }
			set { if (memberTapered != value) { memberTapered = value; Modify(); OnPropertyChanged(nameof(MemberTapered)); } }
		}

		/// <summary>
		/// A member is tapered when it has a tapered definition.
		/// </summary>
		public bool IsTapered
		{
			get { return memberTapered != null; }
		}

		public Alignment Alignment
		{
			get { return alignment; }
			set { if (alignment != value) { alignment = value; Modify(); OnPropertyChanged(nameof(Alignment)); } }
		}

		public IHingeElement1D HingeBegin
		{
			get { return hingeBegin; }
			set { if (hingeBegin != value) { hingeBegin = value; Modify(); OnPropertyChanged(nameof(HingeBegin)); } }
		}

		public IHingeElement1D HingeEnd
		{
			get { return hingeEnd; }
			set { if (hingeEnd != value) { hingeEnd = value; Modify(); OnPropertyChanged(nameof(HingeEnd)); } }
		}

		public bool MirrorY
		{
			get { return mirrorY; }
			set { if (mirrorY != value) { mirrorY = value; Modify(); OnPropertyChanged(nameof(MirrorY)); } }
		}

		public bool MirrorZ
		{
			get { return mirrorZ; }
			set { if (mirrorZ != value) { mirrorZ = value; Modify(); OnPropertyChanged(nameof(MirrorZ)); } }
		}

		/// <summary>
		/// The element whose line segment is the given segment; null when none is.
		/// </summary>
		public IElement1D GetElementOnSegment(ISegment3D segment)
		{
			return elements1D.FirstOrDefault(e => e.LineSegment == segment);
		}

		/// <summary>
		/// Local system at a relative position of the whole member: that of the element on the
		/// segment at the position (or of the segment itself when it has no element).
		/// </summary>
		public IMatrix44 GetLcsOnPosition(double relativePosition)
		{
			double relativeOnSegment = 0;
			int segmentIndex = -1;
			ISegment3D segment = GeomOperation.GetSegmentAtPosition(geometry, relativePosition, ref relativeOnSegment, ref segmentIndex);
			IElement1D element = GetElementOnSegment(segment);
			return element != null ? element.GetLcsOnPosition(relativeOnSegment) : GeomOperation.GetTransformation(segment, relativeOnSegment);
		}
	}
}
