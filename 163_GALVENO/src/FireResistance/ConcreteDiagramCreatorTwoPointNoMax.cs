/*
 * Builds a two-point compression diagram for EC2 concrete: a straight line from strain -0.5 to the
 * origin whose slope is the age-dependent mean modulus Ecm_t. It sets no decisive flag, no tension
 * branch and no strain or stress limits. When the material and age test fails, the helper diagram
 * is returned without even Material set.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.Ec2;

namespace FireResistance
{
    internal class ConcreteDiagramCreatorTwoPointNoMax : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        #region Constructors

        public ConcreteDiagramCreatorTwoPointNoMax(IConcSetupECEN constr) : base(constr)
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
            var diagram = MatDiagCreatorHelper.GetDiagram();

            if (TestOfMaterialConcreteEC2_Age(matEC2, age, nonConformityInSection, fl3Days))
            {
                // Material is assigned only on this path, so a failed test leaves it unset.
                diagram.Material = material;

                // Despite the variable name, this is Ecm_t with no creep coefficient applied.
                double matEc2Eceff = matEC2.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete()); // 7.14

                // A modulus reported as zero within tolerance 0.1 returns the diagram with
                // Material set but no points.
                if (Extension.IsZero(matEc2Eceff, 0.1))
                {
                    return diagram;
                }

                var pts = new List<StressStrainPoint>(2);
                // Example: Ecm 30000 places this point at (-0.5, -15000), and the origin closes
                // the line.
                pts.Add(new StressStrainPoint(-0.5, -0.5 * matEc2Eceff, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.G));

                diagram.AddPoints(pts.GetEnumerator());
            }

            return diagram;
        }

        #endregion
    }
}
