/*
 * Builds a symmetric elastic-plastic ULS reinforcement diagram for permanent load. It uses the
 * same five-point shape as the SLS permanent creator, but the plateaus sit at the design yield
 * strength, obtained with the setup's ULS gamma_s, instead of at fyk.
 */
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Analysis;
using System.Collections.Generic;


namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
    /// <summary>
    /// Creates the reinforcement diagram for ULS permanent load.
    /// </summary>
    internal class MatDiagReinfUlsPermanentEC2 : MatDiagCreatorBaseECEN, IMatDiagramCreator
	{
        public MatDiagReinfUlsPermanentEC2(GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup)
        { }

        #region Overrides

        /// <summary>
        /// Gets the diagram.
        /// </summary>
        /// <returns>The stress-strain diagram.</returns>
        public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
		{
			IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
			diagram.Material = material;
          
			double gamma = this.Setup.NA_2_4_2_4_1_gammaS(CombinationType.ULS);
			List<StressStrainPoint> point = new List<StressStrainPoint>(5);

            GALVENO.StructModel.Libraries.Material.ECEN.IMatReinforcementECEN matReinf = material as GALVENO.StructModel.Libraries.Material.ECEN.IMatReinforcementECEN;

            double modE = material.E;
			// fyd comes from the material's CalcFyd with gamma_s; e.g. if it returns 435 and E is
			// 200000, the yield strain linit is 0.002175.
			double fyd = matReinf.CalcFyd(gamma);

			double linit = fyd / modE;

			// DecisiveStrain holds the positive yield strain, while the points below mirror it on
			// the compression side.
			diagram.DecisiveStrain = linit;
			// Plateaus at -fyd and +fyd run from the yield strains out to -0.5 and 0.5, so the
			// stress never exceeds fyd in magnitude.
			point.Add(new StressStrainPoint(-0.5, -fyd, StressStrainPointType.SectionCalculation));
			point.Add(new StressStrainPoint(-fyd / modE, -fyd, StressStrainPointType.SectionCalculation));
			point.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.SectionCalculation));
			point.Add(new StressStrainPoint(fyd / modE, fyd, StressStrainPointType.SectionCalculation));
			point.Add(new StressStrainPoint(0.5, fyd, StressStrainPointType.SectionCalculation));

			diagram.AddPoints(point.GetEnumerator());

			return diagram;
		}
        #endregion
    }
}
