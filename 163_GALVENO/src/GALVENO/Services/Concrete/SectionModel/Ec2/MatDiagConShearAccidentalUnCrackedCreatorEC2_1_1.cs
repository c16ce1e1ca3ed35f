/*
 * Builds a linear stress–strain diagram for uncracked concrete under the accidental combination.
 * The diagram has a tension limit taken from a design tensile strength and a compression limit at
 * the characteristic strength. GetDiagram takes a fresh diagram from MatDiagCreatorHelper and
 * attaches the material. It fills in points and limits only when the base class age test passes.
 * Otherwise the diagram goes back without the points and limits set here.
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
    /// ULS Non-cracked - Accidental - EC2_1_1
    /// </summary>
    internal class MatDiagConShearAccidentalUnCrackedCreatorEC2_1_1 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagConShearAccidentalUnCrackedCreatorEC2_1_1(IConcSetupECEN setup) : base(setup)
        { }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // A null memberData gives false, so the age-dependent Fck below is then asked for
            // without the under-three-days allowance.
            bool allowCheckFor3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) ?? false;
            var mat = material as IMatConcreteECEN;

            var diag = MatDiagCreatorHelper.GetDiagram();

            diag.Material = material;

            if (TestOfMaterialConcreteEC2_Age(mat, age, nonConformityInSection, allowCheckFor3Days))
            {
                diag.DecisiveDiagram = true;

                // Also stiffness diagram
                double Ecm = mat.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double Fctm = mat.Fctm_fl_t(depth, age, Setup?.StressLimit_TypeFctm ?? false, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double Fck = mat.Fck_t(age, allowCheckFor3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                // A zero modulus would make both strain limits below divide by zero. The diagram
                // is returned marked decisive but with no points or limits.
                if (Ecm.IsZero())
                {
                    return diag;
                }

                // Three virtual points form one straight line through the origin with slope Ecm in
                // both tension and compression. For example, Ecm = 33000 gives (-0.5, -16500), (0,
                // 0) and (0.5, 16500). For any realistic modulus, the ±0.5 ends sit far outside
                // the strain limits set below.
                List<StressStrainPoint> points = new(3)
                {
                    new StressStrainPoint(-0.5, -0.5 * Ecm, StressStrainPointType.Virtual),
                    new StressStrainPoint(0, 0, StressStrainPointType.Virtual),
                    new StressStrainPoint(0.5, 0.5 * Ecm, StressStrainPointType.Virtual)
                };

                diag.AddPoints(points.GetEnumerator());

                var fctk = mat.Fctk_0_05_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                // Default tensile limit is the 5% fractile tensile strength divided by the partial
                // factor for the accidental combination. For example, fctk 2.0 and a factor of 1.2
                // give 1.667.
                double Fctri = fctk / Setup.NA_2_4_2_4_1_gammac(CombinationType.ACCIDENTAL);

                // Under the NA annex code, the quotient above is replaced by Fctd_t. It receives
                // the alpha_ct factor requested with false and the same accidental partial factor.
                if (Setup.AnnexCode == NationalAnnexCode.NA)
                {
                    Fctri = mat.Fctd_t(Setup.NA_Alphact(false), Setup.NA_2_4_2_4_1_gammac(CombinationType.ACCIDENTAL), age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                }

                // Both limits follow the same elastic line. For example, Fctri 1.667, Fck 30 and
                // Ecm 33000 give MaxStrain ≈ 5.05e-5 and MinStrain ≈ -9.09e-4.
                diag.MaxStrain = Fctri / Ecm;
                diag.MaxStress = Fctri;
                diag.MinStrain = -Fck / Ecm;
                diag.MinStress = -Fck;
            }

            return diag;
        }
    }
}
