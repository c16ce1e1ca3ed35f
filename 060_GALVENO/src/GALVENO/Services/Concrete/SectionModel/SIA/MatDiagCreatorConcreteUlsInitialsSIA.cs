/*
 * Builds a linear concrete diagram for ULS combinations. Its secant modulus runs from the origin
 * to the design strength at a fixed strain for each diagram type. Fcd_t gets gammaC and the ULS
 * strength coefficient, chosen by whether any permanent load on the time axis comes before 28
 * days. The shape matches the accidental variant; only the combination type passed to
 * CoeffConcreteStrength differs.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using CI.Extensions;
using GALVENO.Services.Concrete.AnchorageLengths;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;
using System.Collections.Generic;
using System;

namespace GALVENO.Services.Concrete.SectionModel.SIA
{
    public class MatDiagCreatorConcreteUlsInitialsSIA : MatDiagCreatorBaseSIA, IMatConcreteDiagramCreator
    {
        #region Constructors

        public MatDiagCreatorConcreteUlsInitialsSIA(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatConcreteDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // False for null memberData, which also short-circuits the 28-day test on the Fcd_t
            // line.
            bool isLoadedInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var mat = material as IMatConcreteSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;

            double gammaC = this.Setup.GammaC;
            double designBranch = -mat.Fcd_t(gammaC, age, this.Setup.CoeffConcreteStrength(CombinationType.ULS, memberData != null && memberData.GetTimeAxis(timeAxisIndex).IsAnyPermanentLoadBefore28Days()), isLoadedInAgeLess3Days); ;
            double strain = 0;
            // The strain is -0.00175 for bilinear and -Epsc1d for parabola-rectangle. Other types
            // throw NotImplementedException, so no diagram is returned for them.
            switch (mat.DiagramType)
            {
                case ConcDiagramType.BiLinear:
                    strain = -0.00175;
                    break;
                case ConcDiagramType.ParabolaRectangle:
                    strain = -mat.Epsc1d;
                    break;
                default: throw new System.NotImplementedException();
            }

            // For example, designBranch -30 and Epsc1d 0.002 give E = -30 / -0.002 = 15000, so the
            // points are (-0.5, -7500), (0, 0) and (0.5, 7500).
            double E = designBranch / strain;

            var pts = new List<StressStrainPoint>(3);
            pts.Add(new StressStrainPoint(-0.5, -0.5 * E, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.5, 0.5 * E, StressStrainPointType.ULSCrossSection));
            str.AddPoints(pts.GetEnumerator());

            return str;
        }
        #endregion
    }
}
