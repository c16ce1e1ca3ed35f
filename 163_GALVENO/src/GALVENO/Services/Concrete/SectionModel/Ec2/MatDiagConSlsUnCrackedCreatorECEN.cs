/*
 * Builds a linear stress–strain diagram for uncracked concrete under service loading, using the
 * modulus at the given age. Tension is limited by the value from Fctm_fl_t and compression by the
 * characteristic strength. The material is attached to the diagram from MatDiagCreatorHelper
 * before the base class age test. The decisive flag, points and limits are added only when that
 * test passes.
 */
using GALVENO.Analysis;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;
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
    /// SLS Non-cracked - EC2_1_1
    /// SLS Non-cracked - EC2_1_2
    /// SLS Non-cracked - EN-REC_2004
    /// </summary>
    internal class MatDiagConSlsUnCrackedCreatorECEN : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagConSlsUnCrackedCreatorECEN(IConcSetupECEN setup) : base(setup)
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

                double Ecm = mat.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                // Besides age, the tensile value depends on the depth and on the setup's
                // StressLimit_TypeFctm flag. That flag is taken as false when Setup is null.
                double Fctm = mat.Fctm_fl_t(depth, age, Setup?.StressLimit_TypeFctm ?? false, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double Fck = mat.Fck_t(age, allowCheckFor3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                // Every limit below divides by Ecm, so a zero modulus returns the diagram with
                // neither points nor limits.
                if (Ecm.IsZero())
                {
                    return diag;
                }

                // A single line through the origin with slope Ecm on both sides. For example, Ecm
                // 33000 gives (-0.5, -16500), (0, 0) and (0.5, 16500).
                List<StressStrainPoint> points = new(3)
                {
                    new StressStrainPoint(-0.5, -0.5 * Ecm, StressStrainPointType.Virtual),
                    new StressStrainPoint(0, 0, StressStrainPointType.Virtual),
                    new StressStrainPoint(0.5, 0.5 * Ecm, StressStrainPointType.Virtual)
                };

                diag.AddPoints(points.GetEnumerator());

                // The limits lie on the same line. For example, Fctm 2.9, Fck 30 and Ecm 33000
                // give MaxStrain ≈ 8.79e-5 and MinStrain ≈ -9.09e-4.
                diag.MaxStrain = Fctm / Ecm;
                diag.MaxStress = Fctm;
                diag.MinStrain = -Fck / Ecm;
                diag.MinStress = -Fck;
            }

            return diag;
        }
    }
}
