/*
 * Builds a straight-line design diagram for GFRP-section concrete across both signs of strain,
 * with strength limits recorded as properties rather than drawn. The slope is the design strength
 * over the characteristic knee strain. Design strength uses GammaC and Alphacc from setup, and the
 * tensile limit uses the mean tensile strength. The diagram type picks Epsc3 or Epsc2 as the knee,
 * kept positive here; any other type throws.
 */
using System;
using GALVENO;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.GFRP;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.GFRP;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using IMaterial = GALVENO.StructModel.Libraries.Material.IMaterial;
using IStressStrainDiagram = GALVENO.StructModel.Libraries.Material.IStressStrainDiagram;

namespace CreepShrinkage
{
    internal class ConcreteDesignTensionDiagramCreator : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
    {
        #region constructor

        public ConcreteDesignTensionDiagramCreator(IConcSetupGFRP setup)
            : base(setup)
        {

        }

        #endregion

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient,
            IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            var materialConc = material as IMatConcreteGFRP;
            var result = MatDiagCreatorHelper.GetDiagram();
            result.Material = material;
            // Marks the diagram as decisive before any branch can return early.
            result.DecisiveDiagram = true;

            var gamma_c = Setup.GammaC;
            var alpha_cc = Setup.Alphacc;
            double k = 0;
            var fcd = materialConc.Fcd_t(alpha_cc, gamma_c, age);
            var fctm = materialConc.Fctm_t(age);
            var eps_c = 0.0;
            switch (materialConc.DiagramType)
            {
                case ConcDiagramType.Bilinear:
                    {
                        eps_c = materialConc.Epsc3;
                        // Slope from positive values: fcd = 20 and eps_c = 0.002 give k = 10000.
                        k = fcd / eps_c;
                        result.DecisiveStrain = eps_c;
                    }
                    break;
                case ConcDiagramType.Parabolic:
                    {
                        eps_c = materialConc.Epsc2;
                        k = fcd / eps_c;
                        result.DecisiveStrain = eps_c;
                    }
                    break;
                default:
                    throw new NotImplementedException();
            }

            // A zero slope returns after DecisiveDiagram and DecisiveStrain are set, but before
            // any point or limit.
            if (k.IsZero(0.1))
                return result;

            var pts = new System.Collections.Generic.List<StressStrainPoint>(3);
            // Every point lies on stress = k times strain, so strain -0.5 maps to -5000 and 0.5 to
            // 5000 in the example.
            pts.Add(new StressStrainPoint(-0.5, -0.5 * k, StressStrainPointType.Linear));
            pts.Add(new StressStrainPoint(0, 0.0, StressStrainPointType.Linear));
            pts.Add(new StressStrainPoint(0.5, 0.5 * k, StressStrainPointType.Linear));

            result.AddPoints(pts.GetEnumerator());
            // The tensile limit strain uses the same slope: fctm = 2 gives 2 / 10000 = 0.0002.
            result.MaxStrain = fctm / k;
            result.MaxStress = fctm;
            // Because fcd / k equals eps_c, the compressive limit strain is the negated knee,
            // -0.002 in the example.
            result.MinStrain = -fcd / k;
            result.MinStress = -fcd;

            return result;
        }
    }
}
