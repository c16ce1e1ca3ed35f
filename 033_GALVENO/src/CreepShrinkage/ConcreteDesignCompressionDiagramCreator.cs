/*
 * Builds a design compression diagram for GFRP-section concrete. It is a straight line from the
 * origin to a knee at the material's characteristic strain, then a flat plateau at the negated
 * design strength out to strain -0.5. The design strength comes from Fcd_t using GammaC and
 * Alphacc from the shared setup. The knee strain is Epsc3 or Epsc2 depending on the material's
 * diagram type. Neither the creep coefficient nor the modulus is read; the slope is fixed by
 * strength over knee strain.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.Math;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.GFRP;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Section;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using System;
using GALVENO.Services.Setup.Concrete.GFRP;

namespace CreepShrinkage
{
    internal class ConcreteDesignCompressionDiagramCreator : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
    {
        #region constructor

        public ConcreteDesignCompressionDiagramCreator(IConcSetupGFRP setup)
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

            var gamma_c = Setup.GammaC;
            double alpha_cc = 0;
            alpha_cc = Setup.Alphacc;

            // Negated so compression plots at negative stress, matching the negated knee strain
            // below.
            var fct = -materialConc.Fcd_t(alpha_cc, gamma_c, age);
            var eps_c = 0.0;
            double k = 0;
            switch (materialConc.DiagramType)
            {
                case ConcDiagramType.Bilinear:
                    {
                        // Bilinear materials use Epsc3 as the knee. Both cases set the decisive
                        // strain to that same knee.
                        eps_c = -materialConc.Epsc3;
                        // k is the slope to the knee. For example, fct = -20 and eps_c = -0.00175
                        // give k of about 11429.
                        k = fct / eps_c;
                        result.DecisiveStrain = eps_c;
                    }
                    break;
                case ConcDiagramType.Parabolic:
                    {
                        eps_c = -materialConc.Epsc2;
                        k = fct / eps_c;
                        result.DecisiveStrain = eps_c;
                    }
                    break;
                default:
                    // Any diagram type other than Bilinear or Parabolic throws.
                    throw new NotImplementedException();
            }

            // If IsZero(0.1) reports the slope as zero, the diagram is returned without points. k
            // is used only for this check.
            if (k.IsZero(0.1))
                return result;

            var pts = new System.Collections.Generic.List<StressStrainPoint>(3);
            // unlimited decisive diagram
            pts.Add(new StressStrainPoint(-0.5, fct, StressStrainPointType.Linear));
            pts.Add(new StressStrainPoint(eps_c, fct, StressStrainPointType.Linear));
            pts.Add(new StressStrainPoint(0, 0.0, StressStrainPointType.Linear));

            result.AddPoints(pts.GetEnumerator());
            return result;
        }
    }
}
