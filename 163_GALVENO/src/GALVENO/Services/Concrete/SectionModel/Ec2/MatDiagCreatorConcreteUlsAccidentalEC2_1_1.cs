/*
 * Builds the concrete stress-strain diagram for accidental ULS design, with gamma_c taken for the
 * characteristic combination type. Reinforced concrete takes alpha_cc as a fixed setup value.
 * StressStrainShapeCreator then fills a bilinear or parabolic shape from the negated design
 * strength and strains. Plain concrete uses its own alpha_cc and alpha_ct and must pass the age,
 * gamma_c and alpha_cc check. It then passes the design tensile strength to the same shape
 * builders. A plain material that fails the check gets a diagram holding only the material.
 */
using System;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Analysis;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
    public class MatDiagCreatorConcreteUlsAccidentalEC2_1_1 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagCreatorConcreteUlsAccidentalEC2_1_1(IConcSetupECEN setup) : base(setup)
        {
        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // A null memberData is treated as not allowing checks below three days; the flag
            // reaches the test and the strength calls.
            var allowCheckInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var concreteMaterial = material as IMatConcreteECEN;

            IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
            diagram.Material = material;

            // The characteristic combination type is used for gamma_c here, not the permanent one.
            var gammaC = Setup.NA_2_4_2_4_1_gammac(Analysis.CombinationType.ULS_Characteristic);
            double alphacc = 0D;
            // Reinforced concrete builds its shape directly from the material values; plain
            // concrete first has to pass the material test.
            if (!concreteMaterial.PlainConcreteDiagram)
            {
                alphacc = this.Setup.NA_3_1_6_1_alphacc_92_1_1();
                // Negated so the design strength enters the shape builder as a negative,
                // compressive stress; the strains are negated the same way.
                var fcd_t = -concreteMaterial.Fcd_t(alphacc, gammaC, age, allowCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                switch (concreteMaterial.DiagramType)
                {
                    case ConcDiagramType.Bilinear:
                        {
                            var epsc3 = -concreteMaterial.Epsc3;
                            var epscu3 = -concreteMaterial.Epscu3;
                            StressStrainShapeCreator.CreateConcreteDiagramBilinear(epsc3, epscu3, fcd_t, diagram);
                            break;
                        }
                    case ConcDiagramType.Parabolic:
                        var epsc2 = -concreteMaterial.Epsc2;
                        var epscu2 = -concreteMaterial.Epscu2;
                        // The parabolic builder also receives the material's NFactor and this
                        // creator's ParabolaDivision.
                        StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(concreteMaterial.NFactor, epsc2, epscu2, fcd_t, diagram, this.ParabolaDivision);
                        break;

                    default:
                        throw new NotImplementedException();
                }
            }
            else
            {
                // Plain-concrete factors: alpha_cc feeds the check and the design compressive
                // strength, alpha_ct the design tensile strength.
                alphacc = this.Setup.NA_12_3_1_1_alphaccpl_92_1_1();
                var alphact = this.Setup.NA_12_3_1_1_alphactpl_92_1_1();
                var input2_1 = this.TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concreteMaterial, age, gammaC, alphacc, nonConformityInSection, allowCheckInAgeLess3Days);
                if (input2_1)
                {
                    var fcd_t = -concreteMaterial.Fcd_t(alphacc, gammaC, age, allowCheckInAgeLess3Days,
                        Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                    // fctd_t keeps its sign, so tension stays positive while fcd_t is negative.
                    var fctd_t = concreteMaterial.Fctd_t(alphact, gammaC, age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                    // A tension strain limit of 0.5 is set before the shape builder fills the
                    // diagram.
                    diagram.MaxStrain = 0.5;
                    switch (concreteMaterial.DiagramType)
                    {
                        case ConcDiagramType.Bilinear:
                            {
                                var epsc3 = -concreteMaterial.Epsc3;
                                var epscu3 = -concreteMaterial.Epscu3;
                                StressStrainShapeCreator.CreateConcreteDiagramBilinear(epsc3, epscu3, fcd_t, fctd_t, diagram);
                                break;
                            }
                        case ConcDiagramType.Parabolic:
                            var epsc2 = -concreteMaterial.Epsc2;
                            var epscu2 = -concreteMaterial.Epscu2;
                            StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(concreteMaterial.NFactor, epsc2,
                                epscu2, fcd_t, fctd_t, diagram, this.ParabolaDivision);
                            break;
                        default:
                            // Only bilinear and parabolic types are handled for plain concrete;
                            // any other type throws.
                            throw new NotImplementedException();
                    }
                }
            }

            return diagram;
        }
    }
}
