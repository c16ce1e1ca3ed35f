using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// A tendon duct of the library, named; diameter and material are set by the caller.
	/// </summary>
	public class TendonDuct : ElementBase, ITendonDuct
	{
		public double Diameter { get; set; }

		public MaterialDuct Material { get; set; }
	}
}
