/*
 * Builds the ULS stress-strain diagram for GFRP reinforcement. Design strength fyd comes from the
 * material's CalcFydULS with the setup's GammaF, and fyd / E is set as the decisive strain. The
 * curve is three points: zero stress over the compression side, then a straight line from the
 * origin up to (fyd / E, fyd), with nothing beyond that strain.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using GALVENO.Services.Setup.Concrete.GFRP;

namespace GALVENO.Services.Concrete.SectionModel.GFRP
{
	/// <summary>
	/// Reinforcement diagram in ULS
	/// </summary>
	internal class MatDiagReinfULS : MatDiagCreatorBaseGFRP, IMatDiagramCreator
	{
		public MatDiagReinfULS(IConcSetupGFRP setup)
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
			List<StressStrainPoint> points = new List<StressStrainPoint>(3);

			double E = material.E;
			double fyd = materialReinforcement.CalcFydULS(Setup.GammaF), epsyd = fyd / E;
		
			diag.DecisiveStrain = epsyd;
			// Compression branch carries zero stress, so bars add nothing in compression.
			points.Add(new StressStrainPoint(-0.5, 0, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Continuous));
			// End of the tension line. For example, fyd = 500 and E = 50000 give a strain of 0.01.
			points.Add(new StressStrainPoint(fyd / E, fyd, StressStrainPointType.Continuous));
			diag.AddPoints(points.GetEnumerator());
			return diag;
		}

		#endregion
	}
}
