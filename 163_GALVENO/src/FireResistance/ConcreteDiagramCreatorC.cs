/*
 * Builds a linear elastic concrete diagram: one straight line through the origin. Its slope is the
 * design compressive strength divided by the strain at peak stress. The line is bounded by the
 * mean tensile strength in tension and by the design strength in compression. gamma_c is the
 * permanent ULS value and alpha_cc the fixed setup value, and the material must pass the age,
 * gamma_c and alpha_cc check before anything but the material is set.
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
    internal class ConcreteDiagramCreatorC : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public ConcreteDiagramCreatorC(IConcSetupECEN setup) : base(setup)
        {
        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // A null memberData is treated as not allowing checks below three days of age.
            var allowCheckInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var concreteMaterial = material as IMatConcreteECEN;

            IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
            diagram.Material = material;
            var gammaC = Setup.NA_2_4_2_4_1_gammac(CombinationType.ULS_Perm);
            var alphacc = Setup.NA_3_1_6_1_alphacc_92_1_1();

            var inputBool = TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(concreteMaterial, age, gammaC, alphacc, nonConformityInSection, allowCheckInAgeLess3Days);
            if (inputBool)
            {
                // Set before the slope check, so a near-zero slope still yields a decisive
                // diagram, only without points or limits.
                diagram.DecisiveDiagram = true;
                var fcd_t = concreteMaterial.Fcd_t(alphacc, gammaC, age, allowCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                var fctm_t = concreteMaterial.Fctm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                double userFck = 0d;
                switch (concreteMaterial.DiagramType)
                {
                    case ConcDiagramType.Bilinear:
                        var epsc3 = concreteMaterial.Epsc3;
                        var epscu3 = concreteMaterial.Epscu3;

                        // userFck is a slope, not a strength: with fcd_t = 20 and Epsc3 = 0.002 it
                        // is 10000; signs are kept, so DecisiveStrain is the positive material
                        // strain.
                        userFck = fcd_t / epsc3;
                        diagram.DecisiveStrain = epsc3;
                        break;

                    case ConcDiagramType.Parabolic:
                        var epsc2 = concreteMaterial.Epsc2;
                        var epscu2 = concreteMaterial.Epscu2;

                        userFck = fcd_t / epsc2;
                        diagram.DecisiveStrain = epsc2;
                        break;

                    default:
                        throw new NotImplementedException();
                }

                // Returning here keeps the limit divisions below from using a slope within 0.1 of
                // zero.
                if (GALVENO.Extension.IsZero(userFck, epsilon: 0.1))
                {
                    return diagram;
                }

                // End points at strains -0.5 and 0.5 plus the origin lie on one straight line; the
                // limits below set its usable range.
                var pointsCA = new List<StressStrainPoint>(3)
                {
                    new StressStrainPoint(-0.5, -0.5*userFck, StressStrainPointType.EndOfLine),
                    new StressStrainPoint(0, 0, StressStrainPointType.EndOfLine),
                    new StressStrainPoint(0.5, 0.5*userFck, StressStrainPointType.EndOfLine),
                };
                diagram.AddPoints(pointsCA.GetEnumerator());

                // Tension limit where the line reaches fctm_t: with fctm_t = 2.9 and slope 10000
                // that is 0.00029.
                diagram.MaxStrain = fctm_t / userFck;
                diagram.MaxStress = fctm_t;
                // -fcd_t / (fcd_t / Epsc3) reduces to -Epsc3, so with the numbers above the
                // compression limit is strain -0.002 at stress -20.
                diagram.MinStrain = -fcd_t / userFck;
                diagram.MinStress = -fcd_t;
            }

            return diagram;
        }
    }
}
