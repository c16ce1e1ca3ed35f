/*
 * Builds the design compression diagram for cracked concrete under the fundamental combination.
 * Stress rises linearly to the design strength at a limit strain, then stays constant. The limit
 * strain depends on the material's DiagramType. The material is attached before the base class age
 * test. The decisive strain and points are set only when the test passes.
 */
using GALVENO.Analysis;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
    // CZ NA EN 1992-1-1 - CZ
    // March 2016
    // 3.1.2 Concrete
    // (6) Ve sluèitelnosti s NCI k 3.1.2(6)

    /// <summary>
    /// Used for
    /// Design Cracked Permanent - EC2_1_1
    /// </summary>
    internal class MatDiagConUlsCrackedPermanentEC2_1_1 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagConUlsCrackedPermanentEC2_1_1(IConcSetupECEN setup) : base(setup)
        { }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            bool allowCheckFor3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) ?? false;
            var mat = material as IMatConcreteECEN;

            var diag = MatDiagCreatorHelper.GetDiagram();
            diag.Material = material;

            if (TestOfMaterialConcreteEC2_Age(mat, age, nonConformityInSection, allowCheckFor3Days))
            {
                // Partial factor for the fundamental combination and the alphacc factor from setup
                // both feed Fcd_t. The design strength therefore depends on the setup as well as
                // the material.
                double gammaC = Setup.NA_2_4_2_4_1_gammac(CombinationType.FUNDAMENTAL);
                double alphacc = Setup.NA_3_1_6_1_alphacc_92_1_1();

                // Negated so the design stress is compressive, matching the negative strains used
                // below.
                double fcd = -mat.Fcd_t(alphacc, gammaC, age, allowCheckFor3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                double strainLimitFcd = 0;
                double strainLimit = 0;

                // Rectangle takes Epsc3 and Parabola takes Epsc2 as the limit strain, both
                // negated. Any other diagram type throws NotImplementedException. Both cases
                // produce the same bilinear shape, differing only in where the plateau starts.
                switch (mat.DiagramType)
                {
                    case ConcDiagramType.Rectangle://P002[kN1/134]
                        strainLimit = -mat.Epsc3;
                        // Secant slope of the rising branch. For example, fcd -20 and Epsc2 0.002
                        // give strainLimit -0.002 and slope 10000.
                        strainLimitFcd = fcd / strainLimit;
                        diag.DecisiveStrain = strainLimit;
                        break;
                    case ConcDiagramType.Parabola:  //P001[kN1/135]
                        strainLimit = -mat.Epsc2;
                        strainLimitFcd = fcd / strainLimit;
                        diag.DecisiveStrain = strainLimit;
                        break;
                    default:
                        throw new NotImplementedException();
                }
                // A zero slope arises when fcd is zero. The diagram then keeps its decisive strain
                // but gets no points.
                if (strainLimitFcd.IsZero())
                {
                    return diag;
                }

                //EC: First do the stiffness diagram
                List<StressStrainPoint> points = new(3)
                {
                    new StressStrainPoint(-0.5, fcd, StressStrainPointType.Virtual),
                    new StressStrainPoint(strainLimit, fcd, StressStrainPointType.Virtual),
                    new StressStrainPoint(0, 0, StressStrainPointType.Virtual)
                };

                diag.AddPoints(points.GetEnumerator());
            }

            return diag;
        }
    }
}
