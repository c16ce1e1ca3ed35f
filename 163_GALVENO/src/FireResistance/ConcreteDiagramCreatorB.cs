/*
 * Builds a three-point compression diagram for concrete: a linear rise from the origin to the
 * decisive strain, then a flat plateau at the design strength out to strain -0.5. Here alpha_cc is
 * a function of the material's characteristic strength at the given age. The check that takes
 * gamma_c and alpha_cc therefore runs only after the strength and then alpha_cc have been
 * computed. A material that fails it gets no points.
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
    internal class ConcreteDiagramCreatorB : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public ConcreteDiagramCreatorB(IConcSetupECEN setup) : base(setup)
        {
        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // memberData may be null, which disables the under-three-days age allowance for both
            // the test and the strength.
            var allowCheckInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var concreteMaterial = material as IMatConcreteECEN;

            IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
            diagram.Material = material;

            var gammaC = Setup.NA_2_4_2_4_1_gammac(CombinationType.ULS_Perm);
            // Computed before validation because alpha_cc below depends on it.
            var fck_t = concreteMaterial.Fck_t(age, allowCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
            var alphacc = Setup.NA_3_1_6_1_alphacc_92_2(fck_t);
            var inputBool = TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concreteMaterial, age, gammaC, alphacc, nonConformityInSection, allowCheckInAgeLess3Days);
            if (inputBool)
            {
                // The design strength reuses the gamma_c and alpha_cc that passed the check.
                var fcd_t = concreteMaterial.Fcd_t(alphacc, gammaC, age, allowCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double userFck = -fcd_t;

                double maxStress = 0.0;
                double decisiveStrain = 0.0;
                switch (concreteMaterial.DiagramType)
                {
                    case ConcDiagramType.Bilinear:
                        decisiveStrain = -concreteMaterial.Epsc3;
                        // Slope of the rising branch, both operands negated: with Fcd_t = 20 and
                        // Epsc3 = 0.0035 it is -20 / -0.0035 ≈ 5714.
                        maxStress = userFck / decisiveStrain;
                        diagram.DecisiveStrain = decisiveStrain;
                        break;
                    case ConcDiagramType.Parabolic:
                        decisiveStrain = -concreteMaterial.Epsc2;
                        maxStress = userFck / decisiveStrain;
                        diagram.DecisiveStrain = decisiveStrain;
                        break;

                    default:
                        throw new NotImplementedException();
                }

                // A near-zero slope returns the diagram with its decisive strain set but no
                // points.
                if (GALVENO.Extension.IsZero(maxStress, epsilon: 0.1))
                {
                    return diagram;
                }

                // Ascending strain order: plateau from -0.5 to decisiveStrain at userFck, then
                // down to zero stress at zero strain.
                var pointsCA = new List<StressStrainPoint>(3)
                {
                    new StressStrainPoint(-0.5, userFck, StressStrainPointType.EndOfLine),
                    new StressStrainPoint(decisiveStrain, userFck, StressStrainPointType.EndOfLine),
                    new StressStrainPoint(0, 0, StressStrainPointType.EndOfLine),
                };
                diagram.AddPoints(pointsCA.GetEnumerator());
            }

            return diagram;
        }
    }
}
