/*
 * Builds an elastic–plastic compression diagram for cracked concrete under short-term loading.
 * Stress follows the modulus at the given age until it reaches the characteristic strength, then
 * stays flat. The base class age test gates everything. On failure, the diagram from
 * MatDiagCreatorHelper is returned without material, decisive strain or points.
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
    /// Characteristics Cracked Permanent Short - EC2_1_1
    /// Characteristics Cracked Permanent Short - EC2_1_2
    /// </summary>
    internal class MatDiagConSlsCrackedPermanentShortEC2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagConSlsCrackedPermanentShortEC2(IConcSetupECEN setup) : base(setup)
        { }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            bool allowCheckFor3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) ?? false;
            var mat = material as IMatConcreteECEN;

            var diag = MatDiagCreatorHelper.GetDiagram();
            if (TestOfMaterialConcreteEC2_Age(mat, age, nonConformityInSection, allowCheckFor3Days))
            {
                // The material is attached only inside the passed age test.
                diag.Material = material;

                // Also stiffness diagram
                double fck = -mat.Fck_t(age, allowCheckFor3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double Ecm = mat.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                // Strain at which the elastic line reaches -fck. For example, fck 30 and Ecm 33000
                // give about -9.09e-4.
                diag.DecisiveStrain = fck / Ecm;

                if (Ecm.IsZero())
                {
                    return diag;
                }

                // In ascending strain, the points run along a constant -fck plateau from -0.5 to
                // fck/Ecm, then linearly to zero. For example: (-0.5, -30), (-0.000909, -30), (0,
                // 0).
                List<StressStrainPoint> points = new(3)
                {
                    new StressStrainPoint(-0.5, fck, StressStrainPointType.Virtual),
                    new StressStrainPoint(fck / Ecm, fck, StressStrainPointType.Virtual),
                    new StressStrainPoint(0, 0, StressStrainPointType.Virtual)
                };

                diag.AddPoints(points.GetEnumerator());
            }

            return diag;
        }
    }
}
