/*
 * Builds the compression-only concrete stress-strain diagram used for ULS section calculation of
 * cracked regions under permanent load. GetDiagram takes the ULS gamma_c from the setup and the
 * age-dependent characteristic strength, derives alpha_cc from that strength, and then runs the
 * base-class material test. Only when that test passes does it add three points. These are a
 * plateau at the negated design strength from strain -0.5 to the negated Epsc3 or Epsc2, followed
 * by a straight line to the origin. No point with positive strain is added.
 */
using System;
using System.Collections.Generic;
using GALVENO.Analysis;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
    /// <summary>
    /// Creates diagrams for cracked region for permanent load.
    /// </summary>
    internal class MatDiagConUlsCrackedPermanentEC2_2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagConUlsCrackedPermanentEC2_2(IConcSetupECEN setup) : base(setup)
        {

        }

        /// <summary>
        /// Returns a compressive part of diagram for concrete
        /// </summary>
        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // A null memberData turns off the under-three-days age check, so every strength call
            // below is made with that check switched off.
            bool allowCheckInAgeLess3 = (memberData != null) && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            IMatConcreteECEN matEc = material as IMatConcreteECEN;

            IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
            diagram.Material = material;

            double gamma = this.Setup.NA_2_4_2_4_1_gammac(CombinationType.ULS);
            double fckt = matEc.Fck_t(age, allowCheckInAgeLess3, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
            // alphaCC is derived from fckt, so the age-dependent characteristic strength must be
            // computed before it.
            double alphaCC = this.Setup.NA_3_1_6_1_alphacc_92_2(fckt);

            // If the material test fails, the diagram is returned with only its Material set, with
            // no points and no decisive strain.
            if (TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(matEc, age, gamma, alphaCC, nonConformityInSection, allowCheckInAgeLess3))
            {

                // calculate design strength of concrete
                double fct = -matEc.Fcd_t(alphaCC, gamma, age, allowCheckInAgeLess3, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                // Both fct and epsC are negated, so compression is negative on both axes and their
                // ratio limstrain is a positive slope; e.g. Fcd_t of 20 and Epsc3 of 0.00175 give
                // fct -20, epsC -0.00175 and limstrain about 11429.
                double limstrain = 0;
                double epsC = 0;
                switch (matEc.DiagramType)
                {
                    // DecisiveStrain records the negated strain at which the constant-stress
                    // plateau begins.
                    case ConcDiagramType.Parabolic_Rectangular:
                        epsC = -matEc.Epsc3;
                        limstrain = fct / epsC;
                        diagram.DecisiveStrain = epsC;
                        break;
                    case ConcDiagramType.Bilinear:
                        epsC = -matEc.Epsc2;
                        limstrain = fct / epsC;
                        diagram.DecisiveStrain = epsC;
                        break;
                    default:
                        throw new NotImplementedException();
                }

                // if it is close to zero - > return the empty diagram
                if (Extension.IsZero(limstrain, 0.1))
                    return diagram;

                // Points run from the most compressed strain up to zero; with the example above
                // they are (-0.5, -20) and (-0.00175, -20) for the plateau, then (0, 0).
                List<StressStrainPoint> diagPoints = new List<StressStrainPoint>(3);

                diagPoints.Add(new StressStrainPoint(-0.5, fct, StressStrainPointType.SectionCalculation));

                diagPoints.Add(new StressStrainPoint(epsC, fct, StressStrainPointType.SectionCalculation));

                diagPoints.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.SectionCalculation));
                diagram.AddPoints(diagPoints.GetEnumerator());
            }

            return diagram;
        }
    }
}
