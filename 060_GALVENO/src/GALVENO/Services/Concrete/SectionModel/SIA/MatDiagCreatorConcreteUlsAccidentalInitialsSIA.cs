/*
 * Builds a linear concrete diagram for accidental combinations. Its slope is the secant from the
 * origin to the design strength at a strain that depends on the diagram type. Fcd_t uses gammaC
 * and the Accidental strength coefficient, chosen by whether any permanent load acts before 28
 * days. The resulting line runs through strains -0.5 to 0.5 in both directions, with no strain
 * limits and no decisive flag.
 */
using System.Collections.Generic;
using GALVENO.Analysis;
using GALVENO.Common;
using CI.Extensions;
using GALVENO.Services.Concrete.AnchorageLengths;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.SIA;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.StructModel.Structure;
using System;

namespace GALVENO.Services.Concrete.SectionModel.SIA
{
    public class MatDiagCreatorConcreteUlsAccidentalInitialsSIA : MatDiagCreatorBaseSIA, IMatConcreteDiagramCreator
    {
        #region Constructors

        public MatDiagCreatorConcreteUlsAccidentalInitialsSIA(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatConcreteDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // With null memberData this is false, and the permanent-load test below is
            // short-circuited to false as well.
            bool isLoadedInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var mat = material as IMatConcreteSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;

            double gammaC = this.Setup.GammaC;
            double designBranch = -mat.Fcd_t(gammaC, age, this.Setup.CoeffConcreteStrength(CombinationType.Accidental, memberData != null && memberData.GetTimeAxis(timeAxisIndex).IsAnyPermanentLoadBefore28Days()), isLoadedInAgeLess3Days); ;
            double strain = 0;
            // Bilinear diagrams use the fixed strain -0.00175, and parabola-rectangle diagrams use
            // the material's -Epsc1d. Any other type throws NotImplementedException before a
            // modulus is computed.
            switch (mat.DiagramType)
	        {
                case ConcDiagramType.BiLinear:
                   strain = -0.00175;
                   break;
                case ConcDiagramType.ParabolaRectangle:
                   strain = -mat.Epsc1d;
                   break;
                default:  throw new System.NotImplementedException();
	        }

            // Both values are negative, so E is positive. For example, designBranch -20 with
            // strain -0.00175 gives E ≈ 11428.6, and the points below become (-0.5, -5714.3), (0,
            // 0) and (0.5, 5714.3).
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
