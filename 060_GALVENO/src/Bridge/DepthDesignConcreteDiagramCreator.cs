/*
 * Builds a decisive linear concrete diagram with design modulus Ecd_t(age). Compression is bounded
 * by the design strength Fcd_t, and tension by a design tensile strength reduced with section
 * depth. Fcd_t receives gammaC from the setup and the ULS strength coefficient. That coefficient
 * depends on whether any permanent load on the member's time axis acts before 28 days. The three
 * points span strain -0.5 to 0.5.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.Analysis;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.SIA;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;

namespace Bridge
{
    internal class DepthDesignConcreteDiagramCreator : MatDiagCreatorBaseSIA, IMatConcreteDiagramCreator
    {
        #region Constructors

        public DepthDesignConcreteDiagramCreator(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatConcreteDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            bool isLoadedInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var mat = material as IMatConcreteSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;
            str.DecisiveDiagram = true;

            // depthFactor falls as depth grows: depth 0 gives 1.0, depth 3 gives 1 / 1.5 ≈ 0.667,
            // and depth 6 gives 0.5.
            double depthFactor = 1.0 / (1.0 + 0.5 * (depth / 3.0));
            double gammaC = Setup.GammaC;
            // Both the 28-day test and the 3-day flag need memberData. When it is null, both
            // become false and the short-circuit && never calls GetTimeAxis(timeAxisIndex).
            double designBranch = -mat.Fcd_t(gammaC, age, Setup.CoeffConcreteStrength(CombinationType.ULS, memberData != null && memberData.GetTimeAxis(timeAxisIndex).IsAnyPermanentLoadBefore28Days()), isLoadedInAgeLess3Days);
            // tensionBranch is the negated Fctd_t for this depthFactor and age, and it becomes
            // MaxStress below.
            double tensionBranch = -mat.Fctd_t(depthFactor, age);
            double E = mat.Ecd_t(age);
            // When E is zero within 0.1, the diagram is returned without points or limits, which
            // avoids dividing by E.
            if (E.IsZero(0.1))
            {
                return str;
            }

            var pts = new List<StressStrainPoint>(3);
            pts.Add(new StressStrainPoint(-0.5, -0.5 * E, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.5, 0.5 * E, StressStrainPointType.ULSCrossSection));
            str.AddPoints(pts.GetEnumerator());

            // The strain bounds are the strengths divided by E. MinStress keeps the negative sign
            // of designBranch.
            str.MaxStrain = tensionBranch / E;
            str.MaxStress = tensionBranch;
            str.MinStrain = designBranch / E;
            str.MinStress = designBranch;

            return str;
        }

        #endregion
    }
}
