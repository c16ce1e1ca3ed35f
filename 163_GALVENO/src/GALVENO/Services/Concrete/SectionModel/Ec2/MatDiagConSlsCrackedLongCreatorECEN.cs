/*
 * Builds a compression-only elastic stress–strain diagram for cracked concrete over the long term.
 * Its slope is the value returned by the base class Eceff for the given creep coefficient and age.
 * The material is attached before the base class age test. A diagram that fails the test therefore
 * still carries the material, but no points.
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
    /// LT Cracked - EC2_1_1
    /// LT Cracked - EC2_1_2
    /// LT Cracked - EN-REC_2004
    /// </summary>
    internal class MatDiagConSlsCrackedLongCreatorECEN : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagConSlsCrackedLongCreatorECEN(IConcSetupECEN setup) : base(setup)
        { }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            bool allowCheckFor3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) ?? false;
            var mat = material as IMatConcreteECEN;

            var diag = MatDiagCreatorHelper.GetDiagram();
            diag.Material = material;

            if (TestOfMaterialConcreteEC2_Age(mat, age, nonConformityInSection, allowCheckFor3Days))
            {
                // Also stiffness diagram

                double eceff = Eceff(creepCoefficient, mat, age);
                // A zero slope leaves the diagram without points.
                if (eceff.IsZero())
                {
                    return diag;
                }

                // Two virtual points give a compression-only line. For example, eceff 11000 gives
                // (-0.5, -5500) and (0, 0), and no tension branch.
                List<StressStrainPoint> points = new(2)
                {
                    new StressStrainPoint(-0.5,     -0.5 * eceff, StressStrainPointType.Virtual),
                    new StressStrainPoint(0, 0, StressStrainPointType.Virtual)
                };

                diag.AddPoints(points.GetEnumerator());
            }

            return diag;
        }
    }
}
