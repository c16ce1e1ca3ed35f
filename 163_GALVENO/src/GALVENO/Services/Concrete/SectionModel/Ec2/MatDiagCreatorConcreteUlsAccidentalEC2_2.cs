/*
 * Builds the concrete stress-strain diagram for accidental ULS design with gamma_c for the
 * characteristic combination type. For reinforced concrete, alpha_cc is derived from the
 * material's characteristic strength at the given age. The negated design strength and strains
 * then go to StressStrainShapeCreator for a bilinear or parabolic shape. Plain concrete instead
 * uses the plain alpha_cc and alpha_ct from the setup and must pass the age, gamma_c and alpha_cc
 * check. It then passes the design tensile strength as well. A plain material that fails the check
 * gets a diagram holding only the material.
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
    public class MatDiagCreatorConcreteUlsAccidentalEC2_2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagCreatorConcreteUlsAccidentalEC2_2(IConcSetupECEN setup) : base(setup)
        {
        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // memberData may be null, in which case checks below three days of age are not
            // allowed.
            var allowCheckInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var concreteMaterial = material as IMatConcreteECEN;

            IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
            diagram.Material = material;

            // gamma_c comes from the characteristic combination type, not the permanent one.
            var gammaC = Setup.NA_2_4_2_4_1_gammac(Analysis.CombinationType.ULS_Characteristic);
            double alphacc = 0D;
            if (!concreteMaterial.PlainConcreteDiagram)
            {
                // The characteristic strength at this age is needed first because alpha_cc is
                // computed from it.
                var fck = concreteMaterial.Fck_t(age, allowCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                alphacc = this.Setup.NA_3_1_6_1_alphacc_92_2(fck);
                // Negated so compression enters the shape builders as a negative stress, matching
                // the negated strains below.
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
                        // The material's NFactor and this creator's ParabolaDivision are passed
                        // through to the parabolic builder.
                        StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(concreteMaterial.NFactor, epsc2, epscu2, fcd_t, diagram, this.ParabolaDivision);
                        break;

                    default:
                        // Diagram types other than bilinear and parabolic throw for reinforced
                        // concrete.
                        throw new NotImplementedException();
                }
            }
            else
            {
                // Plain concrete takes fixed setup factors here rather than the strength-dependent
                // alpha_cc above.
                alphacc = this.Setup.NA_12_3_1_1_alphaccpl_92_1_1();
                var alphact = this.Setup.NA_12_3_1_1_alphactpl_92_1_1();
                // A failed test skips everything below, leaving only the material on the diagram.
                var input2_1 = this.TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concreteMaterial, age, gammaC, alphacc, nonConformityInSection, allowCheckInAgeLess3Days);
                if (input2_1)
                {
                    var fcd_t = -concreteMaterial.Fcd_t(alphacc, gammaC, age, allowCheckInAgeLess3Days,
                        Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                    // Design tensile strength from alpha_ct; it stays positive while fcd_t is
                    // negative.
                    var fctd_t = concreteMaterial.Fctd_t(alphact, gammaC, age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                    // The tension strain limit of 0.5 is set before the shape is built.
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
                            // Plain concrete accepts only bilinear and parabolic types; any other
                            // throws.
                            throw new NotImplementedException();
                    }
                }
            }

            return diagram;
        }
    }
}
