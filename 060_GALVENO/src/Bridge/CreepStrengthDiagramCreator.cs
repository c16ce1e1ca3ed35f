/*
 * Builds a decisive linear concrete diagram using the creep-reduced modulus from Eceff, cut off at
 * the age-dependent tensile strength fctm and compressive strength fck. It pairs the slope used by
 * CreepEffectiveDiagramCreator with the strength limits used by
 * ConcreteTimeDependentDiagramCreator. As a result, a lower effective modulus widens the strain
 * range for the same stress limits.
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
    internal class CreepStrengthDiagramCreator : MatDiagCreatorBaseSIA, IMatConcreteDiagramCreator
    {
        #region Constructors

        public CreepStrengthDiagramCreator(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatConcreteDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // With null memberData the flag is false, and the short-circuit && skips
            // AllowCheckInAgeLess3Days.
            bool isLoadedInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var mat = material as IMatConcreteSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;
            str.DecisiveDiagram = true;

            double E = Eceff(creepCoefficient, mat, age);
            double fctm = mat.Fctm_t(age);
            double fck = mat.Fck_t(age, isLoadedInAgeLess3Days);
            // A near-zero effective modulus (within 0.1) returns the diagram before any points or
            // limits are set, so fctm / E and fck / E are never evaluated.
            if (E.IsZero(0.1))
            {
                return str;
            }

            var pts = new List<StressStrainPoint>(3);
            pts.Add(new StressStrainPoint(-0.5, -0.5 * E, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.5, 0.5 * E, StressStrainPointType.ULSCrossSection));
            str.AddPoints(pts.GetEnumerator());

            // For E 10000, fctm 3 gives MaxStrain 0.0003 and fck 30 gives MinStrain -0.003. These
            // are three times the strains a modulus of 30000 would give.
            str.MaxStrain = fctm / E;
            str.MaxStress = fctm;
            str.MinStrain = -fck / E;
            str.MinStress = -fck;

            return str;
        }

        #endregion
    }
}
