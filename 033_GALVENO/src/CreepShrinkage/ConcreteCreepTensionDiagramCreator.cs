/*
 * Builds a straight-line concrete diagram through both signs of strain, with the creep-reduced
 * modulus from Eceff as its slope. Strength limits are recorded as properties rather than drawn
 * into the points. The positive side uses the mean tensile strength and the negative side the
 * characteristic strength, each turned into a strain with the same modulus.
 */
using GALVENO;
using GALVENO.Math;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.GFRP;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Section;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.GFRP;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using IMaterial = GALVENO.StructModel.Libraries.Material.IMaterial;
using IStressStrainDiagram = GALVENO.StructModel.Libraries.Material.IStressStrainDiagram;
using Point = System.Windows.Point;

namespace CreepShrinkage
{
    internal class ConcreteCreepTensionDiagramCreator : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
    {
        #region constructor

        public ConcreteCreepTensionDiagramCreator(IConcSetupGFRP setup)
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
            // Marks the diagram as decisive. Unlike the compression creep creators, no
            // DecisiveStrain is set here.
            result.DecisiveDiagram = true;

            var ece = Eceff(creepCoefficient, materialConc, age);
            var fctm = materialConc.Fctm_t(age);
            var fck = materialConc.Fck_t(age);

            // A modulus that IsZero(0.1) reports as zero returns before any point or any of the
            // four limits is set.
            if (ece.IsZero(0.1))
                return result;

            var pts = new System.Collections.Generic.List<StressStrainPoint>(2);
            // unlimited decisive diagram
            pts.Add(new StressStrainPoint(-0.5, -0.5 * ece, StressStrainPointType.Linear));
            // All three points lie on stress = ece times strain. With ece = 10000, strain -0.5
            // maps to -5000, the origin to 0, and 0.5 to 5000.
            pts.Add(new StressStrainPoint(0, 0.0, StressStrainPointType.Linear));
            pts.Add(new StressStrainPoint(0.5, 0.5 * ece, StressStrainPointType.Linear));

            result.AddPoints(pts.GetEnumerator());
            // The tensile limit is the strain at which the line reaches fctm, e.g. 3 / 10000 =
            // 0.0003.
            result.MaxStrain = fctm/ece;
            result.MaxStress = fctm;
            // The compressive limit mirrors it using the negated characteristic strength, e.g. -30
            // / 10000 = -0.003.
            result.MinStrain = -fck/ece;
            result.MinStress = -fck;

            return result;
        }
    }
}
