using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A prestressing tendon of the structure (bonded, pretensioned, a pretensioned group or an item
	/// of it): its steel, strands, load case and geometry.
	/// </summary>
	[Guid("e83abda4-a689-4216-b832-31702bd25f15")]
	public interface ITendon : IModelItem
	{
		IMatPrestressSteel Material { get; set; }
		long NumberOfStrand { get; set; }
		long NumberTendonInGroup { get; set; }
		ILoadCase LoadCase { get; set; }
		ITendonGeometry Geometry { get; }
		double Area { get; }
		double Diameter { get; }
		int Locked { get; set; }
	}
}
