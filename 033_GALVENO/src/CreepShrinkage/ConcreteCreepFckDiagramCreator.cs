/*
 * Builds a compression stress-strain diagram for GFRP-section concrete. Its slope is the
 * creep-reduced modulus from Eceff, and it levels off at the age-dependent characteristic
 * strength. The strain where the sloped line meets that plateau is stored as the decisive strain.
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
    internal class ConcreteCreepFckDiagramCreator : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
    {
        #region constructor

        public ConcreteCreepFckDiagramCreator(IConcSetupGFRP setup)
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

            // Strength is negated so compression points sit at negative stress. For example, Fck_t
            // = 30 with Eceff = 10000 gives fct = -30.
            var fct = -materialConc.Fck_t(age);
            var ece = Eceff(creepCoefficient, materialConc, age);

            // The decisive strain is where the linear branch reaches the plateau: -30 / 10000 =
            // -0.003 in the example. It is set before the zero check, so a diagram returned
            // without points still carries it.
            result.DecisiveStrain = fct/ece;

            // If IsZero(0.1) reports the modulus as zero, the diagram is returned here with no
            // points.
            if (ece.IsZero(0.1))
                return result;

            var pts = new System.Collections.Generic.List<StressStrainPoint>(3);
            // unlimited decisive diagram
            pts.Add(new StressStrainPoint(-0.5, fct, StressStrainPointType.Linear));
            // The points run from strain -0.5 on the plateau, through the knee at fct / ece, to
            // the origin. No point is added for positive strain.
            pts.Add(new StressStrainPoint(fct / ece, fct, StressStrainPointType.Linear));
            pts.Add(new StressStrainPoint(0, 0.0, StressStrainPointType.Linear));

            result.AddPoints(pts.GetEnumerator());
            return result;
        }
    }
}
