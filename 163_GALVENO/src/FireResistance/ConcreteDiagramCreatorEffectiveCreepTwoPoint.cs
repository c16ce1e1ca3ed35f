/*
 * Builds a two-point diagram for EC2 concrete: a straight line from strain -0.5 to the origin
 * whose slope is the creep-reduced modulus from the inherited Eceff. It sets no tension branch,
 * decisive flag or strain limits. If the material and age test fails, the caller gets the blank
 * helper diagram with Material set.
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
    internal class ConcreteDiagramCreatorEffectiveCreepTwoPoint : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        #region Constructors

        public ConcreteDiagramCreatorEffectiveCreepTwoPoint(IConcSetupECEN constr) : base(constr)
        {
        }

        #endregion

        #region IMaterialDiagramCreator Members
        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age,
            double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, 
            double? temperature = null)
        {
            // Without member data, fl3Days is false and the age test runs without the three-day
            // allowance.
            bool fl3Days = (memberData != null) && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var matEC2 = material as IMatConcreteECEN;

            var diagram = MatDiagCreatorHelper.GetDiagram(); // Diagram is set to undecisive by default.
            diagram.Material = material;

            if (TestOfMaterialConcreteEC2_Age(matEC2, age, nonConformityInSection, fl3Days))
            {
                double matEc2Eceff = Eceff(creepCoefficient, matEC2, age); // 7.14

                // A modulus that IsZero reports as zero within tolerance 0.1 leaves the diagram
                // with no points at all rather than a flat line.
                if (Extension.IsZero(matEc2Eceff, 0.1))
                {
                    return diagram;
                }
                
                var pts = new List<StressStrainPoint>(2);
                // Example: a modulus of 10000 puts this point at (-0.5, -5000). With only the
                // origin following, strains above zero have no point.
                pts.Add(new StressStrainPoint(-0.5, -0.5 * matEc2Eceff, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.G));

                diagram.AddPoints(pts.GetEnumerator());
            }

            return diagram;
        }
        #endregion
    }
}
