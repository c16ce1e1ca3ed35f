using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using GALVENO.Services.Setup.Concrete.GFRP;

namespace GALVENO.Services.Concrete.SectionModel.GFRP
{
	/// <summary>
	/// Reinforcement diagram in SLS - linear unlimited diagram with decisive strain fyd / Es
	/// </summary>
	internal class MatDiagReinfSLSLinear : MatDiagCreatorBaseGFRP, IMatDiagramCreator
	{
		public MatDiagReinfSLSLinear(IConcSetupGFRP setup)
			: base(setup)
		{

		}

		#region IMatDiagramCreator Members

		/// <summary>
		/// Returns a diagram of reinforcement in SLS
		/// </summary>
		/// <param name="material">reinforcement material</param>
		/// <param name="temperature">Ignored</param>
		/// <returns></returns>
		public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
		{
			IMatReinforcementGFRP materialReinforcement = material as IMatReinforcementGFRP;
			IStressStrainDiagram diag = MatDiagCreatorHelper.GetDiagram();
			diag.Material = material;
			List<StressStrainPoint> points = new List<StressStrainPoint>(3);

			// In SLS the strength comes from CalcFydSLS with GammaF, and the decisive strain is
			// fyd / E.
			double E = material.E;
			double fyd = materialReinforcement.CalcFydSLS(Setup.GammaF);
			double eps_s = fyd / E;
			
			diag.DecisiveStrain = eps_s;

			// creation of diagram
			StressStrainShapeCreator.CreateReinforcementBarDiagramLinearUnlimited(
				material.E, fyd, diag, StressStrainDiagramBranches.Tension);

			diag.AddPoints(points.GetEnumerator());
			return diag;
		}

		#endregion
	}
}
