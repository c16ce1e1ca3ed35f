/*
 * Builds a decisive linear-elastic EC2 concrete diagram from the age-dependent mean modulus Ecm_t,
 * with no creep reduction. It is limited by the flexural mean tensile strength from Fctm_fl_t in
 * tension and by -fck in compression. GetDiagram fills the diagram only after the inherited
 * material and age test passes. It then adds a straight line through the origin and sets limits
 * whose strains are the limit stresses divided by the same modulus.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace FireResistance
{
    internal class ConcreteDiagramCreatorFctmFckLimits : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        #region Constructors

        public ConcreteDiagramCreatorFctmFckLimits(IConcSetupECEN constr) : base(constr)
        {
        }

        #endregion

        #region IMaterialDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age,
            double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, 
            double? temperature = null)
        {
            // With null member data, fl3Days is false and no three-day allowance applies.
            bool fl3Days = (memberData != null) && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var matEC2 = material as IMatConcreteECEN;

            var diagram = MatDiagCreatorHelper.GetDiagram(); // Diagram is set to undecisive by default.

            diagram.Material = material;

            if (TestOfMaterialConcreteEC2_Age(matEC2, age, nonConformityInSection, fl3Days))
            {
                // Set before the modulus check, so a near-zero modulus returns a decisive diagram
                // that has no points and no limits.
                diagram.DecisiveDiagram = true;

                double matEc2Ecm = matEC2.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                // depth and the setup's StressLimit_TypeFctm flag feed Fctm_fl_t, and the result
                // becomes MaxStress unchanged.
                double matEc2TcEctm = matEC2.Fctm_fl_t(depth, age, Setup?.StressLimit_TypeFctm ?? false, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double matEc2Fck = matEC2.Fck_t(age, fl3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                if (Extension.IsZero(matEc2Ecm, 0.1))
                {
                    return diagram;
                }

                var pts = new List<StressStrainPoint>(3);
                // One straight line from strain -0.5 to 0.5 with slope Ecm. Example: Ecm 30000
                // gives end stresses of -15000 and 15000.
                pts.Add(new StressStrainPoint(-0.5, -0.5 * matEc2Ecm, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(0.5, 0.5 * matEc2Ecm, StressStrainPointType.G));

                diagram.AddPoints(pts.GetEnumerator());

                // Example: a tensile value of 3 with Ecm 30000 gives MaxStrain 0.0001, and Fck_t
                // 30 gives MinStrain -0.001 with MinStress -30.
                diagram.MaxStrain = matEc2TcEctm / matEc2Ecm;
                diagram.MaxStress = matEc2TcEctm;
                diagram.MinStrain = -matEc2Fck / matEc2Ecm;
                diagram.MinStress = -matEc2Fck;
            }

            return diagram;
        }

        #endregion
    }
}
