using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using Alignment = SyneLin.OpenModel.Model.Alignment;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A 1D member of the structure: a polyline of the geometry model split into 1D elements, one
	/// per segment, with hinges at its ends.
	/// </summary>
	[Guid("fc610fb4-086a-4070-9f31-6bd2f6c813d3")]
	public interface IMember1D : IModelItem, IMemberAttributes
	{
		IList<IElement1D> Elements1D { get; }
		Member1DType Member1DType { get; set; }
		IPolyLine3D Geometry { get; set; }
		ICrossSection CrossSection { get; }
		IMemberTapered MemberTapered { get; set; }
		bool IsTapered { get; }
		Alignment Alignment { get; set; }
		IHingeElement1D HingeBegin { get; set; }
		IHingeElement1D HingeEnd { get; set; }
		bool MirrorY { get; set; }
		bool MirrorZ { get; set; }
		IElement1D GetElementOnSegment(ISegment3D segment);
		IMatrix44 GetLcsOnPosition(double relativePosition);
	}
}
