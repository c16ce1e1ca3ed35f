/*
 * Builds a compression-only stress-strain diagram for EC2 concrete from a creep-reduced modulus,
 * and records the strain at which the stress reaches -fck. GetDiagram starts from a blank diagram
 * from MatDiagCreatorHelper and sets Material on it. It adds points only when the inherited
 * TestOfMaterialConcreteEC2_Age check passes; otherwise the caller gets the blank diagram with
 * just Material set.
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
    internal class ConcreteDiagramCreatorCompressionDecisive : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        #region Constructors

        public ConcreteDiagramCreatorCompressionDecisive(IConcSetupECEN constr) : base(constr)
        {
        }

        #endregion

        #region IMaterialDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age,
            double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, 
            double? temperature = null)
        {
            // fl3Days stays false when no member data is passed, so both the age test and Fck_t
            // run without the under-three-days allowance.
            bool fl3Days = (memberData != null) && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var matEC2 = material as IMatConcreteECEN;

            var diagram = MatDiagCreatorHelper.GetDiagram(); // Diagram is set to undecisive by default.

            diagram.Material = material;

            if (TestOfMaterialConcreteEC2_Age(matEC2, age, nonConformityInSection, fl3Days))
            {
                double minStress = -matEC2.Fck_t(age, fl3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double matEc2Eceff = Eceff(creepCoefficient, matEC2, age); // 7.14

                // This is assigned before the stiffness check below, so an early return still
                // carries it. Example: Fck_t 30 and modulus 10000 give -30 / 10000 = -0.003.
                diagram.DecisiveStrain = minStress / matEc2Eceff;

                if (Extension.IsZero(matEc2Eceff, 0.1))
                {
                    return diagram;
                }

                // The points are in ascending strain: a flat plateau at -fck from -0.5 to the
                // decisive strain, then a straight line to the origin. No tension branch is added.
                var pts = new List<StressStrainPoint>(3);
                pts.Add(new StressStrainPoint(-0.5, minStress, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(minStress / matEc2Eceff, minStress, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.G));

                diagram.AddPoints(pts.GetEnumerator());
            }

            return diagram;
        }

        #endregion
    }
}
