/*
 * Builds a decisive linear-elastic concrete stress-strain diagram for a given age. Its slope is
 * Ecm_t(age), and its strain limits are set where the stress reaches the age-dependent tensile
 * strength fctm or compressive strength fck. The diagram starts empty from MatDiagCreatorHelper,
 * is tagged with the material, and gets three points spanning strain -0.5 to 0.5.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.SIA;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;

namespace Bridge
{
    internal class ConcreteTimeDependentDiagramCreator : MatDiagCreatorBaseSIA, IMatConcreteDiagramCreator
    {
        #region Constructors

        public ConcreteTimeDependentDiagramCreator(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatConcreteDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // memberData may be null; then the early-loading flag is false, and GetTimeAxis and
            // the 3-day check are never reached.
            bool isLoadedInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var mat = material as IMatConcreteSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;
            str.DecisiveDiagram = true;

            double E = mat.Ecm_t(age);
            double fctm = mat.Fctm_t(age);
            double fck = mat.Fck_t(age, isLoadedInAgeLess3Days);
            // An E that IsZero treats as zero within 0.1 returns the diagram with material and
            // decisive flag set but with no points or limits, so the divisions by E below are
            // never reached.
            if (E.IsZero(0.1))
            {
                return str;
            }

            var pts = new List<StressStrainPoint>(3);
            pts.Add(new StressStrainPoint(-0.5, -0.5 * E, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.5, 0.5 * E, StressStrainPointType.ULSCrossSection));
            str.AddPoints(pts.GetEnumerator());

            // The limits are the strengths divided by E. For example, fctm 3 and fck 30 with E
            // 30000 give MaxStrain 0.0001 and MinStrain -0.001, while the line points themselves
            // stay at strain ±0.5.
            str.MaxStrain = fctm / E;
            str.MaxStress = fctm;
            str.MinStrain = -fck / E;
            str.MinStress = -fck;

            return str;
        }

        #endregion
    }
}
