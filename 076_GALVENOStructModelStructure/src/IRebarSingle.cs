using System.Runtime.InteropServices;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Single rebar
	/// </summary>
	[Guid("9f023550-938c-4226-99fd-b47d15529a17")]
	public interface IRebarSingle : IRebarBase
	{
		Vector3D Translation { get; set; }
		double RotationXrad { get; set; }
		SingleBarOrigin Origin { get; set; }
	}
}
