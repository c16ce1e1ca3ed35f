using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.CrossSection.ThinWall
{
	/// <summary>
	/// Base of the cold-formed (thin-walled) sections: their material is the section's own, not a
	/// component's.
	/// </summary>
	public abstract class AbstractCrossSectionCF : CrossSectionGeneral
	{
		public IMaterial Material { get; set; }
	}
}
