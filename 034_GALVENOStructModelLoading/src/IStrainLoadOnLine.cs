using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A strain load along a part of a polyline (between two relative positions), changing from
	/// its begin strains to its end strains.
	/// </summary>
	[Guid("8778dc86-0c2b-448d-84b3-1840caffb9b8")]
	public interface IStrainLoadOnLine : IModelItem
	{
		IPolyLine3D GeometryPolyLine { get; set; }
		double RelativeBeginPosition { get; set; }
		double RelativeEndPosition { get; set; }
		StrainImpulse Bimp { get; set; }
		StrainImpulse Eimp { get; set; }
		StrainImpulse GetImpulseOnPosition(double relativePosition);
	}
}
