using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A point, serving to determine the rebar geometry in 3D mode.
	/// </summary>
	[Guid("8972f7d1-141b-41e1-a12f-693a8a2c9b0e")]
	public interface IRebarPoint3D : IPoint3D
	{
		double BendRadius { get; }
		bool IsEqual(IPoint3D compareTo);
	}
}
