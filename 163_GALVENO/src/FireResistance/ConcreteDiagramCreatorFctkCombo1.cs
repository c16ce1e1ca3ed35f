/*
 * Builds a linear-elastic EC2 concrete diagram with the age-dependent mean modulus Ecm_t.
 * Compression is limited at -fck. Tension is limited at the 5% fractile characteristic tensile
 * strength divided by the partial factor for the ServiceLined combination type, or, under the UK
 * national annex, at Fctd_t with NA_Alphact(false). GetDiagram marks the diagram decisive, adds a
 * line through the origin, and derives each strain limit by dividing its stress by that same
 * modulus.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.Analysis;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace FireResistance
{
    internal class ConcreteDiagramCreatorFctkCombo1 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        #region Constructors

        public ConcreteDiagramCreatorFctkCombo1(IConcSetupECEN constr) : base(constr)
        {
        }

        #endregion

        #region IMaterialDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age,
            double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, 
            double? temperature = null)
        {
            bool fl3Days = (memberData != null) && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var matEC2 = material as IMatConcreteECEN;

            var diagram = MatDiagCreatorHelper.GetDiagram(); // Diagram is set to undecisive by default.

            diagram.Material = material;

            if (TestOfMaterialConcreteEC2_Age(matEC2, age, nonConformityInSection, fl3Days))
            {
                // The flag is set before the modulus check, so a near-zero modulus still yields a
                // decisive diagram, but one without points or limits.
                diagram.DecisiveDiagram = true;

                // Despite its name, this variable holds Ecm_t, with no creep coefficient applied,
                // and it sets the slope of every point and limit below.
                double matEc2Eceff = matEC2.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete()); // 7.14

                matEC2.Fctm_fl_t(depth, age, Setup?.StressLimit_TypeFctm ?? false, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double matEc2Fck = matEC2.Fck_t(age, fl3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                if (Extension.IsZero(matEc2Eceff, 0.1))
                {
                    return diagram;
                }

                var pts = new List<StressStrainPoint>(3);
                // Three points from -0.5 through the origin to 0.5 give a single straight line,
                // and the limits set afterwards cut it in both directions.
                pts.Add(new StressStrainPoint(-0.5, -0.5 * matEc2Eceff, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(0.5, 0.5 * matEc2Eceff, StressStrainPointType.G));

                diagram.AddPoints(pts.GetEnumerator());

                // Example: if Fctk_0_05_t returns 2.1 and gammac returns 1.5, the tension limit is
                // 1.4, and with a modulus of 30000 MaxStrain is about 0.0000467.
                double maxTpgEC2Stress =
                    matEC2.Fctk_0_05_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete()) /
                    Setup.NA_2_4_2_4_1_gammac(CombinationType.ServiceLined);

                // For the UK annex, the value above is replaced outright rather than combined.
                // Fctd_t receives NA_Alphact(false) and the same service-combination factor.
                if (Setup.AnnexCode == NationalAnnexCode.UK)
                {
                    maxTpgEC2Stress = matEC2.Fctd_t(Setup.NA_Alphact(false), Setup.NA_2_4_2_4_1_gammac(CombinationType.ServiceLined), age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                }

                diagram.MaxStrain = maxTpgEC2Stress / matEc2Eceff;
                diagram.MaxStress = maxTpgEC2Stress;
                // Example for compression: Fck_t 30 and modulus 30000 give MinStrain -0.001 and
                // MinStress -30.
                diagram.MinStrain = -matEc2Fck / matEc2Eceff;
                diagram.MinStress = -matEc2Fck;
            }

            return diagram;
        }

        #endregion
    }
}
