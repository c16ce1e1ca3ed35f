/*
 * Builds the ultimate-state GFRP reinforcement diagram using StressStrainShapeCreator's unlimited
 * linear shape on the positive branch. It takes the material's modulus and the ULS design strength
 * scaled through GammaF from setup. Its steps match the SLS creator, except that the strength
 * comes from CalcFydULS.
 */
using System.Windows;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.GFRP;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Section;
using IMaterial = GALVENO.StructModel.Libraries.Material.IMaterial;
using IStressStrainDiagram = GALVENO.StructModel.Libraries.Material.IStressStrainDiagram;
using GALVENO.StructModel.Libraries.Material.GFRP;
using GALVENO.Services.Setup.Concrete.GFRP;

namespace CreepShrinkage
{
    internal class ReinforcementUlsUnlimitedDiagramCreator : MatDiagCreatorBaseGFRP, IMatDiagramCreator
    {
        public ReinforcementUlsUnlimitedDiagramCreator(IConcSetupGFRP setup)
            : base(setup)
        {

        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
        {
            var materialReinforcement = material as IMatReinforcementGFRP;
            var result = MatDiagCreatorHelper.GetDiagram();
            result.Material = material;

            // unlimited decisive diagram
            var e = material.E;
            var fydULS = materialReinforcement.CalcFydULS(Setup.GammaF);
            // The decisive strain follows the same rule as the other reinforcement creators, e.g.
            // 500 / 50000 = 0.01.
            var decStrain = fydULS / e;
            result.DecisiveStrain = decStrain;

            // positive
            StressStrainShapeCreator.CreateReinforcementBarDiagramLinearUnlimited(e, fydULS, result, StressStrainDiagramBranches.Positive);
            // The shape creator has already written the positive branch into result, so nothing
            // else is added.
            return result;
        }
    }
}
