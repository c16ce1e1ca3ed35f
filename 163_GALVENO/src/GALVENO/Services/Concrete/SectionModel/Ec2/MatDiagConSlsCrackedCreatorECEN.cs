/*
 * Builds a compression-only elastic stress–strain diagram for cracked concrete. Its slope is the
 * modulus at the given age. The material is attached only when the base class age test passes.
 * When the test fails, the diagram from MatDiagCreatorHelper is returned without material or
 * points. No decisive flag or strain and stress limits are set here.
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
    /// SLS Cracked - EC2_1_1
    /// SLS Cracked - EC2_1_2
    /// SLS Cracked - EN-REC_2004
    /// </summary>
    internal class MatDiagConSlsCrackedCreatorECEN : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagConSlsCrackedCreatorECEN(IConcSetupECEN setup) : base(setup)
        { }


        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            bool allowCheckFor3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) ?? false;
            var mat = material as IMatConcreteECEN;

            var diag = MatDiagCreatorHelper.GetDiagram();
            if (TestOfMaterialConcreteEC2_Age(mat, age, nonConformityInSection, allowCheckFor3Days))
            {
                // Also stiffness diagram
                diag.Material = material;

                double Ecm = mat.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                // A zero modulus returns the diagram with the material attached but no points.
                if (Ecm.IsZero())
                {
                    return diag;
                }

                // Only two virtual points, (-0.5, -0.5·Ecm) and (0, 0), so the line exists on the
                // compression side alone and carries no tension. For example, Ecm 33000 gives
                // (-0.5, -16500).
                List<StressStrainPoint> points = new(2)
                {
                    new StressStrainPoint(-0.5,         -0.5*Ecm, StressStrainPointType.Virtual),
                    new StressStrainPoint(0, 0, StressStrainPointType.Virtual)
                };

                diag.AddPoints(points.GetEnumerator());
            }

            return diag;
        }
    }
}
