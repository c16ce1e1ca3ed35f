/*
 * Builds an ultimate-state GFRP reinforcement diagram from three explicit points. Negative strain
 * carries zero stress. Positive strain follows a straight line from the origin to the ULS design
 * strength, which CalcFydULS derives from GammaF in setup. The diagram ends at the decisive
 * strain, with no point beyond it.
 */
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.GFRP;
using GALVENO.Services.Setup.Concrete.GFRP;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Section;
using IMaterial = GALVENO.StructModel.Libraries.Material.IMaterial;
using IStressStrainDiagram = GALVENO.StructModel.Libraries.Material.IStressStrainDiagram;
using GALVENO.StructModel.Libraries.Material.GFRP;

namespace CreepShrinkage
{
    internal class ReinforcementUlsDiagramCreator : MatDiagCreatorBaseGFRP, IMatDiagramCreator
    {
        public ReinforcementUlsDiagramCreator(IConcSetupGFRP setup)
            : base(setup)
        {

        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
        {
            var materialReinforcement = material as IMatReinforcementGFRP;
            var result = MatDiagCreatorHelper.GetDiagram();
            result.Material = material;

            var pts = new System.Collections.Generic.List<StressStrainPoint>(3);
            var e = material.E;
            var fydULS = materialReinforcement.CalcFydULS(Setup.GammaF);
            // For example, fydULS = 500 and E = 50000 give 0.01, which is also the last point's
            // strain.
            var decStrain = fydULS / e;
            result.DecisiveStrain = decStrain;
            // pseudo negative - creation of line
            pts.Add(new StressStrainPoint(-0.5, 0.0, StressStrainPointType.Linear));
            pts.Add(new StressStrainPoint(0, 0.0, StressStrainPointType.Linear));
            // positive
            pts.Add(new StressStrainPoint(decStrain, fydULS, StressStrainPointType.Linear));
            result.AddPoints(pts.GetEnumerator());
            return result;
        }
    }
}
