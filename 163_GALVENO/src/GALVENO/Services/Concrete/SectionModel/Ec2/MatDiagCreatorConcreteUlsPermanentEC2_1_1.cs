/*
 * Builds the concrete stress-strain diagram for persistent ULS design. When a temperature is
 * given, StressStrainShapeCreator builds the whole diagram from the temperature curve and the
 * creep coefficient. In that case gamma_c, alpha_cc and the material test are not used. Otherwise
 * gamma_c for the permanent combination type and the material test apply. Reinforced concrete gets
 * a bilinear, parabolic or user-defined shape built from the negated design strength. Plain
 * concrete uses its own alpha_cc and alpha_ct and also passes the design tensile strength. A
 * material that fails the test gets a diagram holding only the material.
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
    public class MatDiagCreatorConcreteUlsPermanentEC2_1_1 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {

        public MatDiagCreatorConcreteUlsPermanentEC2_1_1(IConcSetupECEN setup) : base(setup)
        {
        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // A null memberData is treated as not allowing checks below three days of age.
            var allowCheckInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var concreteMaterial = material as IMatConcreteECEN;

            IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
            diagram.Material = material;

            // Any temperature, including 0, takes this branch, since only HasValue is tested.
            if (temperature.HasValue)
            {
                var tempOrigionData = temperature;
                // The creep coefficient is used only in this branch; the strength-based branches
                // below ignore it.
                StressStrainShapeCreator.TemperatureCurve2DToStressStrainDiagram((double?)tempOrigionData, concreteMaterial, diagram, creepCoefficient);
            }
            else
            {
                // gamma_c for the permanent combination type; the accidental creators use the
                // characteristic type instead.
                var gammaC = this.Setup.NA_2_4_2_4_1_gammac(Analysis.CombinationType.ULS_Perm);
                double alphacc = 0D;
                if (!concreteMaterial.PlainConcreteDiagram)
                {
                    // Fixed alpha_cc from the setup, not derived from the characteristic strength.
                    alphacc = this.Setup.NA_3_1_6_1_alphacc_92_1_1();
                    // If the test fails, no shape is built and the diagram holds only the
                    // material.
                    if (this.TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concreteMaterial, age, gammaC, alphacc, nonConformityInSection, allowCheckInAgeLess3Days))
                    {
                        // Negated so compression reaches the shape builders as a negative stress,
                        // like the negated strains.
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
                                // The material's NFactor and this creator's ParabolaDivision are
                                // passed through to the parabolic builder.
                                StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(concreteMaterial.NFactor, epsc2,
                                    epscu2, fcd_t, diagram, this.ParabolaDivision);
                                break;
                            case ConcDiagramType.User_defined:
                                // The shape comes from the material's UserDiagram; the fcd_t
                                // computed above is not passed to it.
                                StressStrainShapeCreator.CreateConcreteUserDefinedDiagram(concreteMaterial.UserDiagram, diagram);
                                break;

                            default:
                                throw new NotImplementedException();

                        }
                    }
                }
                else
                {
                    // Plain concrete replaces alpha_cc with its own factor and adds alpha_ct for
                    // tension.
                    alphacc = this.Setup.NA_12_3_1_1_alphaccpl_92_1_1();
                    var alphact = this.Setup.NA_12_3_1_1_alphactpl_92_1_1();
                    if (this.TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concreteMaterial, age, gammaC, alphacc, nonConformityInSection, allowCheckInAgeLess3Days))
                    {
                        var fcd_t = -concreteMaterial.Fcd_t(alphacc, gammaC, age, allowCheckInAgeLess3Days,
                            Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                        // Design tensile strength keeps its positive sign, opposite to the negated
                        // fcd_t.
                        var fctd_t = concreteMaterial.Fctd_t(alphact, gammaC, age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                        // The tension strain limit of 0.5 is set before the shape builder fills
                        // the diagram.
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
                                // Plain concrete has no User_defined case, so a plain material
                                // with a user diagram throws here.
                                throw new NotImplementedException();
                        }
                    }
                }
            }

            return diagram;
        }
    }
}
