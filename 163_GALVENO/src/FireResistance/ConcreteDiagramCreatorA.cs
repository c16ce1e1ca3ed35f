/*
 * Builds a three-point design diagram for concrete in compression, with points only at zero or
 * negative strain. GetDiagram first checks the material's age, then computes the design strength
 * using gamma_c for permanent ULS combinations and the fixed alpha_cc from the setup. The strain
 * where the plateau starts comes from the diagram type. If the age check fails or the rising slope
 * is near zero, the diagram holds only the material.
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
    internal class ConcreteDiagramCreatorA : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public ConcreteDiagramCreatorA(IConcSetupECEN setup) : base(setup)
        {
        }

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // A null memberData counts as not allowing checks below three days; the same flag goes
            // to the age test and the strength calculation.
            var allowCheckInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var concreteMaterial = material as IMatConcreteECEN;

            IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
            diagram.Material = material;

            var inputBool = TestOfMaterialConcreteEC2_Age(concreteMaterial, age, nonConformityInSection, allowCheckInAgeLess3Days);
            if (inputBool)
            {
                var gammaC = Setup.NA_2_4_2_4_1_gammac(CombinationType.ULS_Perm);
                var alphacc = Setup.NA_3_1_6_1_alphacc_92_1_1();
                var fck_t = concreteMaterial.Fcd_t(alphacc, gammaC, age, allowCheckInAgeLess3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                // Negated so compressive stress is negative, matching the negative strains of the
                // points below.
                double userFck = -fck_t;

                double maxStress = 0.0;
                double decisiveStrain = 0.0;
                switch (concreteMaterial.DiagramType)
                {
                    case ConcDiagramType.Bilinear:
                        decisiveStrain = -concreteMaterial.Epsc3;
                        // maxStress is the slope of the rising segment, not a stress: with Fcd_t =
                        // 20 and Epsc3 = 0.002 it is -20 / -0.002 = 10000.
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

                // A slope within 0.1 of zero returns the diagram with DecisiveStrain set but no
                // points.
                if (GALVENO.Extension.IsZero(maxStress, epsilon: 0.1))
                {
                    return diagram;
                }

                // Points in ascending strain: a plateau at userFck from -0.5 to decisiveStrain,
                // then a straight line to the origin.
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
