/*
 * Builds a symmetric elastic-plastic SLS reinforcement diagram for permanent load from E and the
 * characteristic yield strength Fyk, with no partial factor applied.
 */
using GALVENO.StructModel.Libraries.Material;
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
    /// <summary>
    /// Creates the reinforcement diagram for SLS permanent load.
    /// </summary>
    internal class MatDiagReinfSlsPermanentEC2 : MatDiagCreatorBaseECEN, IMatDiagramCreator
	{

        public MatDiagReinfSlsPermanentEC2(GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup)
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
			List<StressStrainPoint> point = new List<StressStrainPoint>(5);

			IMatReinforcementECEN matReinf = material as IMatReinforcementECEN;

			double modE = material.E;
			double fyk = matReinf.Fyk;

			// DecisiveStrain is the yield strain fyk/E; e.g. fyk 500 and E 200000 give 0.0025.
			diagram.DecisiveStrain = (fyk / modE);

			// Five points run from compression to tension: a plateau at -fyk from -0.5 to the
			// yield strain, a line with slope E through the origin, and a plateau at +fyk out to
			// 0.5. The example gives (-0.5,-500), (-0.0025,-500), (0,0), (0.0025,500) and
			// (0.5,500).
			point.Add(new StressStrainPoint(-0.5, -fyk, StressStrainPointType.SectionCalculation));
			point.Add(new StressStrainPoint(-fyk / modE, -fyk, StressStrainPointType.SectionCalculation));
			point.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.SectionCalculation));
			point.Add(new StressStrainPoint(fyk / modE, fyk, StressStrainPointType.SectionCalculation));
			point.Add(new StressStrainPoint(0.5, fyk, StressStrainPointType.SectionCalculation));

			diagram.AddPoints(point.GetEnumerator());

			return diagram;
		}

		#endregion
	}
}
