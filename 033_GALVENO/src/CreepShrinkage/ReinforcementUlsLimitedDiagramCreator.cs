/*
 * Builds the ultimate-state GFRP reinforcement diagram using StressStrainShapeCreator's limited
 * linear shape on the positive branch. It takes the material's modulus and the ULS design strength
 * from CalcFydULS with GammaF from setup. It differs from the unlimited creator only in which
 * shape method fills the result.
 */
using System.Windows;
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
    internal class ReinforcementUlsLimitedDiagramCreator : MatDiagCreatorBaseGFRP, IMatDiagramCreator
    {
        public ReinforcementUlsLimitedDiagramCreator(IConcSetupGFRP setup)
            : base(setup)
        {

        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
        {
            var materialReinforcement = material as IMatReinforcementGFRP;
            var result = MatDiagCreatorHelper.GetDiagram();
            result.Material = material;

            var e = material.E;
            var fydULS = materialReinforcement.CalcFydULS(Setup.GammaF);
            // The decisive strain is strength over modulus, e.g. 500 / 50000 = 0.01, and is set
            // before the shape is created.
            var decStrain = fydULS / e;
            result.DecisiveStrain = decStrain;

            // positive
            StressStrainShapeCreator.CreateReinforcementBarDiagramLinearLimited(e, fydULS, result, StressStrainDiagramBranches.Positive);

            // No point list is built here; the shape creator writes directly into result.
            return result;
        }
    }
}
