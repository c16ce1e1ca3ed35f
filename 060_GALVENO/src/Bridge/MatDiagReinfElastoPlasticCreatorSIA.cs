/*
 * Builds a symmetric elastic–perfectly-plastic stress–strain diagram for reinforcing steel. The
 * design yield stress comes from the setup's partial factor GammaS and its reinforcement strength
 * coefficient for SLS combinations. The yield strain is stored as the diagram's decisive strain,
 * and the curve stays flat beyond it out to strains of ±0.5.
 */
using GALVENO.Analysis;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.SIA;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;
using System.Collections.Generic;

namespace Bridge
{
	internal class MatDiagReinfElastoPlasticCreatorSIA : MatDiagCreatorBaseSIA, IMatDiagramCreator
	{
		public MatDiagReinfElastoPlasticCreatorSIA(IConcSetupSIA setup)
			: base(setup)
		{ }

		public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null) {

            IMatReinforcementSIA reinfSIA = material as IMatReinforcementSIA;
            IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();
            Diagram.Material = material;

            // decisive strength
            double dFsd = reinfSIA.CalcFsd(Setup.GammaS, Setup.CoeffReinforcementStrength(CombinationType.SLS));
            // Yield strain where the elastic branch meets the plateau; for example, dFsd = 435 and
            // E = 205000 give about 0.00212.
            double decisiveStrain = dFsd / reinfSIA.E;
            Diagram.DecisiveStrain = decisiveStrain;

            // Creation of points
            var points = new List<StressStrainPoint>(5);

            // Points run in ascending strain from compression to tension: plateau end, compressive
            // yield, origin, tensile yield, plateau end.
            points.Add(new StressStrainPoint(-0.5, -dFsd, StressStrainPointType.Ultimate));
            points.Add(new StressStrainPoint(-dFsd / reinfSIA.E, -dFsd, StressStrainPointType.Ultimate));
            points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Ultimate));
            points.Add(new StressStrainPoint(dFsd / reinfSIA.E, dFsd, StressStrainPointType.Ultimate));
            points.Add(new StressStrainPoint(0.5, dFsd, StressStrainPointType.Ultimate));

            Diagram.AddPoints(points.GetEnumerator());

            return Diagram;
		}
	}
}
