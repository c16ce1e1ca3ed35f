/*
 * Builds the linear concrete stress-strain diagram for ULS calculation of uncracked sections under
 * permanent load, with alpha_cc derived from the age-dependent characteristic strength. After the
 * base-class material test passes, it negates both the design strength and Epsc3 or Epsc2, so
 * their ratio is a positive slope. It then lays one straight line through the origin between
 * strains -0.5 and 0.5. The line is limited to the mean tensile strength on the positive side and
 * to the negated design strength on the negative side.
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
    internal class MatDiagConUlsUnCrackedPermanentEC2_2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {        
        public MatDiagConUlsUnCrackedPermanentEC2_2(IConcSetupECEN setup) : base(setup)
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
            double fckt = matEc.Fck_t(age, allowCheckInAgeLess3, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
            // alphaCC depends on fckt, so the characteristic strength at this age has to be
            // computed first.
            double alphaCC = this.Setup.NA_3_1_6_1_alphacc_92_2(fckt);

            if (TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(matEc, age, gamma, alphaCC, nonConformityInSection, allowCheckInAgeLess3))
            {
                // The diagram is marked decisive only after the material test passes; otherwise it
                // is returned with only Material set.
                diagram.DecisiveDiagram = true;
                double limstrain = 0;

                // calculate design strength of concrete
                double fct = -matEc.Fcd_t(alphaCC, gamma, age, allowCheckInAgeLess3, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                // fctm stays positive and later serves as the tensile cap of the line.
                double fctm = matEc.Fctm_t(age, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                // e.g. Fcd_t 20 and Epsc3 0.00175 give fct -20 and epsC -0.00175; the minus signs
                // cancel, so limstrain is about 11429.
                switch (matEc.DiagramType)
                {
                    case ConcDiagramType.Parabolic_Rectangular:
                        double epsC = -matEc.Epsc3;
                        double epsCu = matEc.Epscu3;

                        limstrain = fct / epsC;

                        diagram.DecisiveStrain = epsC;
                        break;
                    case ConcDiagramType.Bilinear:
                        epsC = -matEc.Epsc2;
                        epsCu = matEc.Epscu2;                        

                        limstrain = fct / epsC;

                        diagram.DecisiveStrain = epsC;
                        break;
                    default:
                        throw new NotImplementedException();
                }

                // if it is close to zero - > return the empty diagram
                if (Extension.IsZero(limstrain, 0.1))
                    return diagram;

                List<StressStrainPoint> diagPoints = new List<StressStrainPoint>(2);

                // With the slope above, the end points are (-0.5, about -5714) and (0.5, about
                // 5714), well beyond both strengths, which is why Min/Max limits are set
                // afterwards.
                diagPoints.Add(new StressStrainPoint(-0.5, -0.5 * limstrain,
                    StressStrainPointType.SectionCalculation));


                diagPoints.Add(new StressStrainPoint(0.0, 0.0,
                    StressStrainPointType.SectionCalculation));


                diagPoints.Add(new StressStrainPoint(0.5, 0.5 * limstrain,
                    StressStrainPointType.SectionCalculation));

                diagram.AddPoints(diagPoints.GetEnumerator());

                // The tensile limit is the strain at which the line reaches fctm; e.g. 2.2/11429
                // gives about 0.000193.
                diagram.MaxStrain = (fctm / limstrain);
                diagram.MaxStress = fctm;

                // fct/limstrain equals epsC, e.g. -20/11429 ≈ -0.00175, so compression ends at the
                // decisive strain with stress fct.
                diagram.MinStrain = (fct / limstrain);
                diagram.MinStress = fct;

            }

            return diagram;
        }
    }
}
