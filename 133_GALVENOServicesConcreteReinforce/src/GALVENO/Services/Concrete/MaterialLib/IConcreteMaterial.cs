using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete.MaterialLib
{
	/// <summary>
	/// The concrete of a reinforced section.
	/// </summary>
	public interface IConcreteMaterial : IMatConcrete
	{
	}
}
