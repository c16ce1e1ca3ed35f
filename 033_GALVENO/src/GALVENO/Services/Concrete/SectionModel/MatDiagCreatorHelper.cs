using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete.SectionModel
{
	/// <summary>
	/// Shared helper of the material diagram creators.
	/// </summary>
	public static class MatDiagCreatorHelper
	{
		/// <summary>
		/// A new, empty stress-strain diagram, which the creator fills.
		/// </summary>
		public static IStressStrainDiagram GetDiagram()
		{
			return new StressStrainDiagram();
		}
	}
}
