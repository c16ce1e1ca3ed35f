/*
 * Creates the concrete design stress-strain diagram for long-term permanent ULS combinations, with
 * compressive strains and stresses negative. gammaC for permanent combinations comes from the
 * setup, and alpha_cc is a fixed setup value rather than one derived from the age-dependent
 * strength. Each path runs the age, gammaC and alpha_cc check first and draws a shape only when it
 * passes; otherwise the diagram holds just its material. Reinforced concrete supports bilinear,
 * parabolic and user-defined shapes, while plain concrete adds a tensile strength, caps strain at
 * 0.5 and supports only bilinear and parabolic.
 */
using System;
using System.Windows;
using GALVENO.ErrorControl;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
	public class MatDiagCreatorConcreteUlsPermanentLongEC2_1_1 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagCreatorConcreteUlsPermanentLongEC2_1_1(Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup) { }

        #region IConcreteDiagramCreator Members
        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformity.NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // A null memberData means checks below three days of age are not allowed.
            bool isDesignCheckInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var concrete = material as IMatConcreteECEN;
            IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();

            Diagram.Material = material;
            var GammaC = Setup.NA_2_4_2_4_1_gammac(Analysis.CombinationType.ULSPermanent);
            var alfa_cc = 0.0;
            double dGammaF, Epsc2, Epsc3, Epscu2, Epscu3;
            if (!concrete.PlainConcreteDiagram)
            {
                // alpha_cc is a constant taken from the setup, so the same reduction holds at
                // every age; only Fcd_t still varies with age.
                alfa_cc = Setup.NA_3_1_6_1_alphacc_92_1_1();
                if (TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concrete, age, GammaC, alfa_cc, nonConformityInSection, isDesignCheckInAgeLess3Days))
                {
                    // Fcd_t combines alpha_cc, gammaC and age, and negating it puts the
                    // compressive plateau at negative stress.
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
                        case ConcDiagramType.UserDefined:
                            // The user-defined diagram is built from concrete.UserDiagram alone;
                            // neither gammaC, alpha_cc nor the design strength computed above is
                            // passed to it.
                            StressStrainShapeCreator.CreateConcreteUserDefinedDiagram(concrete.UserDiagram, Diagram);
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
            }
            else
            {
                alfa_cc = Setup.NA_12_3_1_1_alphaccpl_92_1_1();
                // alpha_ct for plain concrete scales the design tensile strength Fctd computed
                // below.
                var alfa_ct = Setup.NA_12_3_1_1_alphactpl_92_1_1();

                if (TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concrete, age, GammaC, alfa_cc, nonConformityInSection, isDesignCheckInAgeLess3Days))
                {
                    var Fcd = -concrete.Fcd_t(alfa_cc, GammaC, age, isDesignCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                    var Fctd = concrete.Fctd_t(alfa_ct, GammaC, age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                    // MaxStrain is set to 0.5 only on the plain path.
                    Diagram.MaxStrain = 0.5;

                    switch (concrete.DiagramType)
                    {
                        case ConcDiagramType.Bilinear:
                            var epsc3_ = -concrete.Epsc3;
                            var epscu3_ = -concrete.Epscu3;
                            StressStrainShapeCreator.CreateConcreteDiagramBilinear(epsc3_, epscu3_, Fcd, Fctd, Diagram);
                            break;
                        case ConcDiagramType.Parabolic:
                            var epsc2_ = -concrete.Epsc2;
                            var epscu2_ = -concrete.Epscu2;
                            StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(concrete.NFactor, epsc2_, epscu2_, Fcd, Fctd, Diagram, ParabolaDivision);
                            break;
                        // The user-defined type is not handled for plain concrete and throws.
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
