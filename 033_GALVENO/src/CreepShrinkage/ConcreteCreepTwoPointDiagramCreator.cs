/*
 * Builds a compression-only concrete diagram from two points. It is a straight line of slope equal
 * to the creep-reduced modulus from Eceff, running from the origin out to strain -0.5, with no
 * plateau and no tension branch. The decisive strain marks where that line reaches the negated
 * characteristic strength.
 */
using GALVENO;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.GFRP;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.GFRP;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using IMaterial = GALVENO.StructModel.Libraries.Material.IMaterial;
using IStressStrainDiagram = GALVENO.StructModel.Libraries.Material.IStressStrainDiagram;

namespace CreepShrinkage
{
    internal class ConcreteCreepTwoPointDiagramCreator : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
    {
        #region constructor

        public ConcreteCreepTwoPointDiagramCreator(IConcSetupGFRP setup)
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

            // Negated so that the decisive strain comes out negative, on the same side as the
            // points.
            var fck = -materialConc.Fck_t(age);
            var ece = Eceff(creepCoefficient, materialConc, age);

            // With Fck_t = 30 and ece = 10000 the decisive strain is -0.003. The points do not
            // stop there: the line keeps going to stress -5000 at strain -0.5.
            result.DecisiveStrain = fck / ece;

            // With a zero modulus the decisive strain is already set, but the diagram is returned
            // without points.
            if (ece.IsZero(0.1))
                return result;

            var pts = new System.Collections.Generic.List<StressStrainPoint>(2);
            pts.Add(new StressStrainPoint(-0.5, -0.5 * ece, StressStrainPointType.Linear));
            pts.Add(new StressStrainPoint(0, 0.0, StressStrainPointType.Linear));

            result.AddPoints(pts.GetEnumerator());
            return result;
        }
    }
}
