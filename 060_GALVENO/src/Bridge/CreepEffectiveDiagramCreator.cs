/*
 * Builds a linear concrete diagram whose slope is the creep-reduced effective modulus from the
 * base class's Eceff, for the given creep coefficient and age. Only the compressive half is
 * defined, with points at strains -0.5 and 0. No tension branch or strain limits are added, and
 * the decisive flag is left as the helper created it.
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
    internal class CreepEffectiveDiagramCreator : MatDiagCreatorBaseSIA, IMatConcreteDiagramCreator
    {
        #region Constructors

        public CreepEffectiveDiagramCreator(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatConcreteDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            var mat = material as IMatConcreteSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;

            // The creep coefficient and age are the only inputs that shape this diagram.
            double E = Eceff(creepCoefficient, mat, age);
            // A modulus that IsZero treats as zero within 0.1 returns the diagram with no points.
            if (E.IsZero(0.1))
            {
                return str;
            }

            // With E 10000 the points are (-0.5, -5000) and (0, 0).
            var pts = new List<StressStrainPoint>(2);
            pts.Add(new StressStrainPoint(-0.5, -0.5 * E, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.ULSCrossSection));
            str.AddPoints(pts.GetEnumerator());

            return str;
        }

        #endregion
    }
}
