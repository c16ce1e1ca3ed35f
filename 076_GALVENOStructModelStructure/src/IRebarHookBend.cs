using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A bent hook at the end of a bar.
	/// </summary>
	[Guid("fa4a1db9-059f-4ad5-9c66-c2a319f4a6f4")]
	public interface IRebarHookBend : IRebarHookBase
	{
		double Length { get; set; }
		double AngleDeg { get; set; }
		double Radius { get; set; }
	}
}
