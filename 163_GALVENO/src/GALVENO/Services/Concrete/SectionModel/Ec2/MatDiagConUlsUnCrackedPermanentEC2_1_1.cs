/*
 * Builds a linear concrete stress-strain diagram for ULS calculation of uncracked sections under
 * permanent load. After the base-class material test on age, gamma_c and alpha_cc passes, it reads
 * the design compressive strength and the mean tensile strength at the given age. It divides the
 * design strength by Epsc3 or Epsc2 to get a slope and lays one straight line through the origin
 * between strains -0.5 and 0.5. The usable range is then bounded by MinStrain/MinStress at the
 * design compressive strength and by MaxStrain/MaxStress at the mean tensile strength.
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
    internal class MatDiagConUlsUnCrackedPermanentEC2_1_1 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagConUlsUnCrackedPermanentEC2_1_1(IConcSetupECEN setup) : base(setup)
        {

        }

        /// <summary>
        /// Returns a linear diagram for uncracked concrete
        /// </summary>
        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // A null memberData means the under-three-days age check is not allowed.
            bool allowCheckInAgeLess3 = (memberData != null) && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            IMatConcreteECEN matEc = material as IMatConcreteECEN;

            IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
            diagram.Material = material;

            double gamma = this.Setup.NA_2_4_2_4_1_gammac(CombinationType.ULS);
            // Unlike the other two concrete creators here, alpha_cc comes from the setup without
            // depending on the concrete strength, so no fckt is computed.
            double alphaCC = this.Setup.NA_3_1_6_1_alphacc_92_1_1();

            if (TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(matEc, age, gamma, alphaCC, nonConformityInSection, allowCheckInAgeLess3))
            {
                // The diagram is marked decisive only once the material test has passed; a failed
                // test returns it with only Material set.
                diagram.DecisiveDiagram = true;
                double limstrain = 0;

                // calculate design strength of concrete
                double fcd = matEc.Fcd_t(alphaCC, gamma, age, allowCheckInAgeLess3, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                double fctm = matEc.Fctm_t(age, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());


                // Strength and strains stay positive here, so limstrain is a positive slope; e.g.
                // fcd 20 and Epsc3 0.002 give 10000.
                switch (matEc.DiagramType)
                {
                    case ConcDiagramType.Parabolic_Rectangular:
                        double epsC = matEc.Epsc3;
                        double epsCu = matEc.Epscu3;

                        limstrain = fcd / epsC;

                        diagram.DecisiveStrain = epsC;
                        break;
                    case ConcDiagramType.Bilinear:
                        epsC = matEc.Epsc2;
                        epsCu = matEc.Epscu2;

                        limstrain = fcd / epsC;

                        diagram.DecisiveStrain = epsC;
                        break;
                    default:
                        throw new NotImplementedException();
                }

                // if it is close to zero - > return the empty diagram
                if (Extension.IsZero(limstrain, 0.1))
                    return diagram;

                List<StressStrainPoint> diagPoints = new List<StressStrainPoint>(3);

                // The line is stored at strains of ±0.5, far past either strength; with the slope
                // above, the stress at -0.5 is -5000. The Min/Max bounds set below are what cut
                // the line back to the usable range.
                diagPoints.Add(new StressStrainPoint(-0.5, -0.5 * limstrain, StressStrainPointType.SectionCalculation));

                diagPoints.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.SectionCalculation));

                diagPoints.Add(new StressStrainPoint(0.5, 0.5 * limstrain, StressStrainPointType.SectionCalculation));

                diagram.AddPoints(diagPoints.GetEnumerator());

                // Tension is capped where the line reaches fctm; e.g. fctm 2.2 with slope 10000
                // gives MaxStrain 0.00022.
                diagram.MaxStrain = (fctm / limstrain);
                diagram.MaxStress = fctm;

                // Compression is capped where the line reaches -fcd, which falls exactly at -Epsc3
                // or -Epsc2; e.g. -20/10000 gives -0.002.
                diagram.MinStrain = -(fcd / limstrain);
                diagram.MinStress = -fcd;
            }

            return diagram;
        }

    }
}
