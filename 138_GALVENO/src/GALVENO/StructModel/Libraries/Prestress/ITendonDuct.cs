using GALVENO.Services.Concrete.ReinforcedSection;

namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// The duct a bonded tendon runs in: its diameter and material.
	/// </summary>
	public interface ITendonDuct
	{
		double Diameter { get; set; }
		MaterialDuct Material { get; set; }
	}
}
