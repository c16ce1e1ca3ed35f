/*
 * Builds a linear elastic concrete diagram bounded by the mean tensile strength in tension and the
 * design strength in compression. alpha_cc is a function of the material's characteristic strength
 * at the given age. The strain and the strength are both negated before the slope is formed, so
 * the slope stays positive while DecisiveStrain and the compression limits are negative. The
 * characteristic strength must be computed before alpha_cc, and both before the gamma_c and
 * alpha_cc check. Only a material that passes gets the decisive flag, points and limits.
 */
using System;
using System.Collections.Generic;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Analysis;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;

namespace FireResistance
{
    internal class ConcreteDiagramCreatorD : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public ConcreteDiagramCreatorD(IConcSetupECEN setup) : base(setup)
        {
        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // A null memberData disables the under-three-days allowance.
            var allowCheckInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var concreteMaterial = material as IMatConcreteECEN;

            IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
            diagram.Material = material;
            var gammaC = Setup.NA_2_4_2_4_1_gammac(CombinationType.ULS_Perm);
            // Needed before validation, since alpha_cc is derived from it.
            var fck_t = concreteMaterial.Fck_t(age, allowCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
            var alphacc = Setup.NA_3_1_6_1_alphacc_92_2(fck_t);
            var inputBool = TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concreteMaterial, age, gammaC, alphacc, nonConformityInSection, allowCheckInAgeLess3Days);
            if (inputBool)
            {
                // Set before the slope check, so even a near-zero slope leaves the diagram flagged
                // as decisive.
                diagram.DecisiveDiagram = true;
                var fck = 0.0;
                var fcd_t = concreteMaterial.Fcd_t(alphacc, gammaC, age, allowCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                var fctm_t = concreteMaterial.Fctm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                double userFck = 0d;
                switch (concreteMaterial.DiagramType)
                {
                    case ConcDiagramType.Bilinear:
                        var epsc3 = -concreteMaterial.Epsc3;
                        var epscu3 = -concreteMaterial.Epscu3;

                        // fck / epsc3 is (-fcd_t) / (-Epsc3): with fcd_t = 20 and Epsc3 = 0.002
                        // the slope is 10000 and DecisiveStrain is -0.002.
                        fck = -fcd_t;
                        userFck = fck / epsc3;
                        diagram.DecisiveStrain = epsc3;
                        break;

                    case ConcDiagramType.Parabolic:
                        var epsc2 = -concreteMaterial.Epsc2;
                        var epscu2 = -concreteMaterial.Epscu2;

                        fck = -fcd_t;
                        userFck = fck / epsc2;
                        diagram.DecisiveStrain = epsc2;
                        break;

                    default:
                        throw new NotImplementedException();
                }

                // Stops before the limits divide by a slope within 0.1 of zero.
                if (GALVENO.Extension.IsZero(userFck, epsilon: 0.1))
                {
                    return diagram;
                }

                // Three points on one straight line through the origin, spanning strain -0.5 to
                // 0.5.
                var pointsCA = new List<StressStrainPoint>(2)
                {
                    new StressStrainPoint(-0.5, -0.5*userFck, StressStrainPointType.EndOfLine),
                    new StressStrainPoint(0, 0, StressStrainPointType.EndOfLine),
                    new StressStrainPoint(0.5, 0.5*userFck, StressStrainPointType.EndOfLine),
                };
                diagram.AddPoints(pointsCA.GetEnumerator());

                // Strain where the line reaches fctm_t: fctm_t = 2.9 with slope 10000 gives
                // 0.00029.
                diagram.MaxStrain = fctm_t / userFck;
                diagram.MaxStress = fctm_t;
                // fck / userFck reduces to -Epsc3, so with the numbers above the limit is strain
                // -0.002 at stress -20.
                diagram.MinStrain = fck / userFck;
                diagram.MinStress = fck;
            }

            return diagram;
        }
    }
}
