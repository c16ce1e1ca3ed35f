/*
 * Builds an elastic–plastic compression diagram for cracked concrete over the long term. Stress
 * rises along the slope returned by Eceff until it reaches the characteristic strength, then stays
 * constant. The material is attached before the base class age test. The points and decisive
 * strain are added only when the test passes.
 */
using GALVENO.Analysis;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
    // CZ NA EN 1992-1-1 - CZ
    // March 2016
    // 3.1.2 Concrete
    // (6) Ve sluèitelnosti s NCI k 3.1.2(6)

    /// <summary>
    /// Used for
    /// Characteristics Cracked Permanent Long - EC2_1_1
    /// Characteristics Cracked Permanent Long - EC2_1_2
    /// </summary>
    internal class MatDiagConSlsCrackedPermanentLongEC2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagConSlsCrackedPermanentLongEC2(IConcSetupECEN setup) : base(setup)
        { }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            bool allowCheckFor3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) ?? false;
            var mat = material as IMatConcreteECEN;

            var diag = MatDiagCreatorHelper.GetDiagram();
            diag.Material = material;

            if (TestOfMaterialConcreteEC2_Age(mat, age, nonConformityInSection, allowCheckFor3Days))
            {
                // Negated so that compressive stress carries the same sign as the compressive
                // strains in the points.
                double fck = -mat.Fck_t(age, allowCheckFor3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                // Also stiffness diagram
                double eceff = Eceff(creepCoefficient, mat, age);
                // The decisive strain is where the line of slope eceff meets the -fck plateau. For
                // example, fck 30 and eceff 11000 give -0.002727.
                diag.DecisiveStrain = fck / eceff;

                if (eceff.IsZero())
                {
                    return diag;
                }

                // Points in ascending strain: a plateau at fck from -0.5 to fck/eceff, then a
                // straight line to the origin. For example: (-0.5, -30), (-0.002727, -30), (0, 0).
                List<StressStrainPoint> points = new(3)
                {
                    new StressStrainPoint(-0.5, fck, StressStrainPointType.Virtual),
                    new StressStrainPoint(fck / eceff, fck, StressStrainPointType.Virtual),
                    new StressStrainPoint(0, 0, StressStrainPointType.Virtual)
                };

                diag.AddPoints(points.GetEnumerator());
            }

            return diag;
        }
    }
}
