using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// This class represents one rebar. The rebar geometric center
	/// </summary>
	[Guid("21a6baf2-d2d5-45ea-be3d-2a38368916fc")]
	public interface IRebarGeneral : IRebarBase
	{
		Vector3D Normal { get; set; }
		RebarGeneralType RebarType { get; set; }
	}
}
