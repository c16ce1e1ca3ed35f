using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Segment represents an arc in 3D space defined by 2 points and point of intermed
	/// </summary>
	[Guid("7812c86c-3a19-4575-900f-7b155bc456ea")]
	public interface IRebarSegment3DArc3Pts : IRebarSegment3DBase
	{
		IPoint3D IntermedPoint { get; set; }
	}
}
