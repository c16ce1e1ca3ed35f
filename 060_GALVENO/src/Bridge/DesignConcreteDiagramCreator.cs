/*
 * Builds a ULS design concrete diagram that is compression-only with a plateau. Stress rises
 * linearly from zero to the design strength at strain -Epsc1d, then stays at that strength down to
 * strain -0.5. The design strength comes from Fcd_t with the setup's gammaC and the ULS strength
 * coefficient. The diagram is not flagged decisive.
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
    internal class DesignConcreteDiagramCreator : MatDiagCreatorBaseSIA, IMatConcreteDiagramCreator
    {
        #region Constructors

        public DesignConcreteDiagramCreator(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatConcreteDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // False when memberData is null, in which case the 28-day test on the next lines is
            // also skipped.
            bool isLoadedInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var mat = material as IMatConcreteSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;

            double gammaC = Setup.GammaC;
            double designBranch = -mat.Fcd_t(gammaC, age, Setup.CoeffConcreteStrength(CombinationType.ULS, memberData != null && memberData.GetTimeAxis(timeAxisIndex).IsAnyPermanentLoadBefore28Days()), isLoadedInAgeLess3Days);
            // E decides only whether the diagram stays empty; the point stresses below come from
            // designBranch and not from E.
            double E = -mat.Ecd_t(age);
            double strainC1 = -mat.Epsc1d;
            if (E.IsZero(0.1))
            {
                return str;
            }

            // Points run from the most compressed strain toward zero. For example, Epsc1d 0.002
            // and designBranch -20 give a plateau of -20 from -0.5 to -0.002, then a straight line
            // back to (0, 0). No tension side is defined.
            var pts = new List<StressStrainPoint>(3);
            pts.Add(new StressStrainPoint(-0.5, designBranch, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(strainC1, designBranch, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.ULSCrossSection));
            str.AddPoints(pts.GetEnumerator());

            return str;
        }

        #endregion
    }
}
