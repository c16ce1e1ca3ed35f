using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using GALVENO.Services.Setup.Concrete.GFRP;

namespace GALVENO.Services.Concrete.SectionModel.GFRP
{
	/// <summary>
	/// Reinforcement diagram in ULS for linear diagram (eps_ud unlimited, fyd limited)
	/// </summary>
	internal class MatDiagReinfULSLinearUnlimited : MatDiagCreatorBaseGFRP, IMatDiagramCreator
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="setup"></param>
		public MatDiagReinfULSLinearUnlimited(IConcSetupGFRP setup)
			: base(setup)
		{

		}

		#region IMatDiagramCreator Members

		/// <summary>
		/// Returns a diagram of reinforcement in ULS
		/// </summary>
		/// <param name="material">reinforcement material</param>
		/// <param name="temperature">Ignored</param>
		/// <returns></returns>
		public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
		{
			IMatReinforcementGFRP materialReinforcement = material as IMatReinforcementGFRP;
			IStressStrainDiagram diag = MatDiagCreatorHelper.GetDiagram();
			diag.Material = material;

			double E = material.E;
			// The decisive strain is fyd / E. The unlimited shape lets strain continue beyond it.
			double fyd = materialReinforcement.CalcFydULS(Setup.GammaF), epsyd = fyd / E;
			
			diag.DecisiveStrain = epsyd;

			// creation of diagram
			StressStrainShapeCreator.CreateReinforcementBarDiagramLinearUnlimited(
				material.E, fyd, diag, StressStrainDiagramBranches.Tension);

			return diag;
		}

		#endregion
	}
}
