/*
 * Builds a compression-only stress-strain diagram for EC2 concrete from the age-dependent mean
 * modulus Ecm_t, with no creep reduction, and records the strain where the stress reaches -fck.
 * GetDiagram starts from a blank helper diagram and fills it only when the inherited material and
 * age test passes.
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
    internal class ConcreteDiagramCreatorEcmDecisive : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        #region Constructors

        public ConcreteDiagramCreatorEcmDecisive(IConcSetupECEN constr) : base(constr)
        {
        }

        #endregion

        #region IMaterialDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age,
            double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, 
            double? temperature = null)
        {
            // Without member data, fl3Days is false and the three-day allowance is not applied to
            // the age test or to Fck_t.
            bool fl3Days = (memberData != null) && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var matEC2 = material as IMatConcreteECEN;

            var diagram = MatDiagCreatorHelper.GetDiagram(); // Diagram is set to undecisive by default.

            // Material is assigned only inside this branch, so a failed test returns a diagram
            // with no material set.
            if (TestOfMaterialConcreteEC2_Age(matEC2, age, nonConformityInSection, fl3Days))
            {
                diagram.Material = material;

                double minStress = -matEC2.Fck_t(age, fl3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double matEc2Ecm = matEC2.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                // Example: Fck_t 30 and Ecm_t 30000 give a decisive strain of -0.001. This value
                // is stored even when the modulus check below returns early.
                diagram.DecisiveStrain = minStress / matEc2Ecm;

                if (Extension.IsZero(matEc2Ecm, 0.1))
                {
                    return diagram;
                }

                // There are three points in ascending strain: the plateau start at -0.5, the
                // elastic limit at the decisive strain, and the origin, all at stress -fck except
                // the last.
                var pts = new List<StressStrainPoint>(3);
                pts.Add(new StressStrainPoint(-0.5, minStress, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(minStress / matEc2Ecm, minStress, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.G));

                diagram.AddPoints(pts.GetEnumerator());
            }

            return diagram;
        }

        #endregion
    }
}
