/*
 * Builds a serviceability compression diagram for GFRP-section concrete from the material's own
 * curve shape. Fcd_t is called with both factor arguments set to 1. Bilinear materials get the
 * shape from Epsc3 and Epscu3; parabolic ones get the parabolic shape from NFactor and
 * ParabolaDivision segments. Strains are negated before going to StressStrainShapeCreator, so
 * compression lies on the negative side. Creep, depth and member data are not read.
 */
using System;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using IMaterial = GALVENO.StructModel.Libraries.Material.IMaterial;
using IStressStrainDiagram = GALVENO.StructModel.Libraries.Material.IStressStrainDiagram;
using Point = System.Windows.Point;
using GALVENO.Services.Setup.Concrete.GFRP;

namespace GALVENO.Services.Concrete.SectionModel.GFRP
{
    public class MatDiagConSLSParabolicOrBilinear : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
    {
        #region constructor

        public MatDiagConSLSParabolicOrBilinear(IConcSetupGFRP setup)
            : base(setup)
        {
        }

        #endregion

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient,
            IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            var materialConc = material as IMatConcreteGFRP;
            var result = MatDiagCreatorHelper.GetDiagram();
            result.Material = material;
            // Passes 1 and 1 where the ULS creator passes Alphacc and GammaC, so the setup factors
            // play no part here.
            var fct = -materialConc.Fcd_t(1, 1, age);
            // MaxStrain is fixed at 0.5 before any shape is added, whichever diagram type follows.
            result.MaxStrain = 0.5;

            switch (materialConc.DiagramType)
            {
                case ConcDiagramType.Bilinear:
                    {
                        // The knee and ultimate strains are negated to match the negative stress
                        // fct.
                        var epsc3 = -materialConc.Epsc3;
                        var epscu3 = -materialConc.Epscu3;
                        StressStrainShapeCreator.CreateConcreteDiagramBilinear(epsc3, epscu3, fct, result);
                    }
                    break;
                case ConcDiagramType.Parabolic:
                    {
                        var epsc2 = -materialConc.Epsc2;
                        var epscu2 = -materialConc.Epscu2;
                        // The parabola is split into ParabolaDivision segments, which is 20 unless
                        // the base property is changed.
                        StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(materialConc.NFactor, epsc2, epscu2, fct, result,
                             // number of divisions of parabola
                             ParabolaDivision);
                    }
                    break;
                default:
                    // Diagram types other than Bilinear and Parabolic throw.
                    throw new NotImplementedException();
            }
            return result;
        }
    }
}
