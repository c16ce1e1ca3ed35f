using GALVENO.StructModel.Structure.FireExposure;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The fire design of a substructure: its fire exposures.
	/// </summary>
	[Guid("604d6fef-903c-4774-b6a2-cf4fa83266a8")]
	public interface ISubStructureFireDesign : IModelItem
	{
		IList<IFireExposureInSubStructure> FireExposures { get; set; }
	}
}
