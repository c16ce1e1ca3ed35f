using System;
using System.Runtime.InteropServices;
using GALVENO.Services.Prestress;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A pretensioned tendon (strand stressed before the concrete is cast).
	/// </summary>
	[Guid("64478df9-47d0-471f-ba87-48cf7baf8788")]
	public interface IPretensionedTendon : ITendonCalculationData, ITendonSolverData, ICloneable
	{
	}
}
