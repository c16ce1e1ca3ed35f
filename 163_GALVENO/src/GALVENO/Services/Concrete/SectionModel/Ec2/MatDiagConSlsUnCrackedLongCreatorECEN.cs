/*
 * Builds a linear stress–strain diagram for uncracked concrete over the long term. Its slope is
 * the value returned by the base class Eceff for the creep coefficient and age. Tension is limited
 * by the value from Fctm_fl_t and compression by the characteristic strength. The material is
 * attached before the base class age test. The decisive flag, points and limits follow only when
 * the test passes.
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
    /// LT Non-cracked - EC2_1_1
    /// LT Non-cracked - EC2_1_2
    /// LT Non-cracked - EN-REC_2004
    /// </summary>
    internal class MatDiagConSlsUnCrackedLongCreatorECEN : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagConSlsUnCrackedLongCreatorECEN(IConcSetupECEN setup) : base(setup)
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

                diag.DecisiveDiagram = true;

                // Both strain limits below divide by this slope, so they move with the creep
                // coefficient handed to Eceff.
                double eceff = Eceff(creepCoefficient, mat, age);
                // The tensile value depends on depth, age and the setup's StressLimit_TypeFctm
                // flag.
                double Fctm = mat.Fctm_fl_t(depth, age, Setup.StressLimit_TypeFctm, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double Fck = mat.Fck_t(age, allowCheckFor3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                // A zero slope returns the decisive diagram without points or limits.
                if (eceff.IsZero())
                {
                    return diag;
                }

                // Points on one line through the origin with slope eceff. For example, eceff 11000
                // gives (-0.5, -5500), (0, 0) and (0.5, 5500).
                List<StressStrainPoint> points = new(2)
                {
                    new StressStrainPoint(-0.5, -0.5 * eceff, StressStrainPointType.Virtual),
                    new StressStrainPoint(0, 0, StressStrainPointType.Virtual),
                    new StressStrainPoint(0.5, 0.5 * eceff, StressStrainPointType.Virtual)
                };

                diag.AddPoints(points.GetEnumerator());

                // For example, Fctm 2.9, Fck 30 and eceff 11000 give MaxStrain ≈ 2.64e-4 and
                // MinStrain ≈ -2.727e-3. Both are wider than under the short-term modulus, because
                // the slope is lower.
                diag.MaxStrain = Fctm / eceff;
                diag.MaxStress = Fctm;
                diag.MinStrain = -Fck / eceff;
                diag.MinStress = -Fck;
            }

            return diag;
        }
    }
}
