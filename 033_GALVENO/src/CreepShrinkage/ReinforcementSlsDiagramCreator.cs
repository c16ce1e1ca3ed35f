/*
 * Builds a serviceability diagram for GFRP reinforcement. The stiffness is the material's modulus
 * E. The strength is the SLS design value that the material computes from GammaF in setup. The
 * positive branch is drawn by StressStrainShapeCreator's unlimited linear shape, which writes into
 * the result.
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
    internal class ReinforcementSlsDiagramCreator : MatDiagCreatorBaseGFRP, IMatDiagramCreator
    {
        public ReinforcementSlsDiagramCreator(IConcSetupGFRP setup)
            : base(setup)
        {

        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
        {
            var materialReinforcement = material as IMatReinforcementGFRP;
            var result = MatDiagCreatorHelper.GetDiagram();
            result.Material = material;


            var pts = new System.Collections.Generic.List<StressStrainPoint>(3);

            // unlimited decisive diagram
            var e = material.E;
            // The SLS strength is taken from the material with GammaF from the shared setup.
            var fydSLS = materialReinforcement.CalcFydSLS(Setup.GammaF);
            // The decisive strain is strength over modulus, e.g. 400 / 50000 = 0.008.
            var decStrain = fydSLS / e;
            result.DecisiveStrain = decStrain;

            // positive
            StressStrainShapeCreator.CreateReinforcementBarDiagramLinearUnlimited(e, fydSLS, result, StressStrainDiagramBranches.Positive);
            // pts holds no points at this stage, so the diagram's shape comes entirely from the
            // shape creator call above.
            result.AddPoints(pts.GetEnumerator());
            return result;
        }
    }
}
