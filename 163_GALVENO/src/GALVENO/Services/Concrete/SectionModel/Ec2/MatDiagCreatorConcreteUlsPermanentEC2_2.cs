/*
 * Creates the design concrete stress-strain diagram for permanent ULS combinations, with
 * compression written as negative strain and negative stress. The partial factor gammaC comes from
 * the setup, and the age-dependent strength fck(t) selects alpha_cc, so the design strength
 * follows the concrete's age. The material check runs first, and a bilinear or parabolic shape is
 * drawn only when it passes; a failed check yields a diagram carrying only its material. Plain
 * concrete takes a separate path that also adds a design tensile strength and caps the strain at
 * 0.5.
 */
using System;
using System.Windows;
using GALVENO.ErrorControl;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
	public class MatDiagCreatorConcreteUlsPermanentEC2_2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagCreatorConcreteUlsPermanentEC2_2(Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup) { }

        #region IConcreteDiagramCreator Members
        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformity.NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // A null memberData counts as not allowing checks below three days of age; the flag is
            // passed on to the check and to the strength functions.
            bool isDesignCheckInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var concrete = material as IMatConcreteECEN;
            IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();

            Diagram.Material = material;
            var GammaC = Setup.NA_2_4_2_4_1_gammac(Analysis.CombinationType.ULSPermanent);
            var alfa_cc = 0.0;
            double dGammaF, Epsc2, Epsc3, Epscu2, Epscu3;
            // PlainConcreteDiagram chooses between the reinforced path, where alpha_cc depends on
            // fck(t), and the plain path, which takes alpha_cc and alpha_ct from the
            // plain-concrete setup values.
            if (!concrete.PlainConcreteDiagram)
            {
                double fck_t = concrete.Fck_t(age, isDesignCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                alfa_cc = Setup.NA_3_1_6_1_alphacc_92_2(fck_t);

                if (TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concrete, age, GammaC, alfa_cc, nonConformityInSection, isDesignCheckInAgeLess3Days))
                {
                    // The design strength is negated so the compressive plateau sits at negative
                    // stress, matching the negated strain limits below.
                    dGammaF = -concrete.Fcd_t(alfa_cc, GammaC, age, isDesignCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                    switch (concrete.DiagramType)
                    {
                        case ConcDiagramType.Bilinear:
                            Epsc3 = -concrete.Epsc3;
                            Epscu3 = -concrete.Epscu3;
                            StressStrainShapeCreator.CreateConcreteDiagramBilinear(Epsc3, Epscu3, dGammaF, Diagram);
                            break;
                        case ConcDiagramType.Parabolic:
                            Epsc2 = -concrete.Epsc2;
                            Epscu2 = -concrete.Epscu2;
                            StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(concrete.NFactor, Epsc2, Epscu2, dGammaF, Diagram, ParabolaDivision);
                            break;
                        default:
                            // Any other diagram type, including user-defined, throws
                            // NotImplementedException on this path.
                            throw new NotImplementedException();
                    };
                }
            }
            else
            {
                alfa_cc = Setup.NA_12_3_1_1_alphaccpl_92_1_1();
                var alfa_ct = Setup.NA_12_3_1_1_alphactpl_92_1_1();
                if (TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concrete, age, GammaC, alfa_cc, nonConformityInSection, isDesignCheckInAgeLess3Days))
                {
                    var Fcd = -concrete.Fcd_t(alfa_cc, GammaC, age, isDesignCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                    // Fctd keeps its positive sign, which gives the tensile branch of the
                    // plain-concrete diagram.
                    var Fctd = concrete.Fctd_t(alfa_ct, GammaC, age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                    // Strain is capped at 0.5 for the plain diagram, which has a tensile part as
                    // well as the compressive one.
                    Diagram.MaxStrain = 0.5;

                    switch (concrete.DiagramType)
                    {
                        case ConcDiagramType.Bilinear:
                            double epsc3_ = -concrete.Epsc3;
                            double epscu3_ = -concrete.Epscu3;
                            StressStrainShapeCreator.CreateConcreteDiagramBilinear(epsc3_, epscu3_, Fcd, Fctd, Diagram);
                            break;
                        case ConcDiagramType.Parabolic:
                            double epsc2_ = -concrete.Epsc2;
                            double epscu2_ = -concrete.Epscu2;
                            StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(concrete.NFactor, epsc2_, epscu2_,
                                Fcd, Fctd, Diagram, ParabolaDivision);
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
            }
            return Diagram;
        }
        #endregion
    }
}
