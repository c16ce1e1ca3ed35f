/*
 * Builds the ULS concrete stress-strain diagram for accidental combinations. The curve shape
 * follows the material's diagram type, and the points are delegated to
 * StressStrainShapeCreatorSIA. The design strength comes from Fcd_t with gammaC and the Accidental
 * strength coefficient. Materials without PlainConcreteDiagram get the shape from design strength
 * alone. Plain-concrete materials get the strength reduced by 0.8, a tensile strength that is
 * non-zero only for Class2 members, and MaxStrain 0.5 set before the shape call. DecisiveStrain is
 * -Epsc1d on every path.
 */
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

namespace GALVENO.Services.Concrete.SectionModel.SIA
{
    public class MatDiagCreatorConcreteUlsAccidentalSIA : MatDiagCreatorBaseSIA, IMatConcreteDiagramCreator
    {
        #region Constructors

        public MatDiagCreatorConcreteUlsAccidentalSIA(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatConcreteDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // False when memberData is null; the permanent-load check on the Fcd_t line is then
            // skipped too.
            bool isLoadedInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var mat = material as IMatConcreteSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;

            double gammaC = this.Setup.GammaC;
            double designBranch = -mat.Fcd_t(gammaC, age, this.Setup.CoeffConcreteStrength(CombinationType.Accidental, memberData != null && memberData.GetTimeAxis(timeAxisIndex).IsAnyPermanentLoadBefore28Days()), isLoadedInAgeLess3Days); ;
            // Despite its name, strain holds the negated design modulus Ecd_t(age). It is handed
            // only to the parabolic shape creator; the bilinear calls do not receive it.
            double strain = -mat.Ecd_t(age);
            str.DecisiveStrain = -mat.Epsc1d;

            if (!mat.PlainConcreteDiagram)
            {
                // Parabola-rectangle uses the material strains -Epsc1d and -Epsc2d, with the base
                // class's ParabolaDivision to split the curve. Bilinear uses the fixed strains
                // -0.00175 and -0.0035. Any other type throws NotImplementedException.
                switch (mat.DiagramType)
                {
                    case ConcDiagramType.ParabolaRectangle:
                        {
                            var d1 = -mat.Epsc1d;
                            var d2 = -mat.Epsc2d;
                            StressStrainShapeCreatorSIA.CreateConcreteULSDiagramParabolic(d1, d2, designBranch, strain, str, ParabolaDivision);
                        }
                        break;
                    case ConcDiagramType.BiLinear:
                        {
                            var bilin1 = -0.00175;
                            var bilin2 = -0.0035;
                            StressStrainShapeCreatorSIA.CreateConcreteDiagramBilinear(bilin1, bilin2, designBranch, str);
                        }
                        break;
                    default:
                        throw new System.NotImplementedException();
                }
            }
            else
            {

                // For example, designBranch -20 becomes -16 on this path.
                designBranch *= 0.8;
                var Fctd = 0.0;
                // This line requires memberData to be a non-null IConcreteMemberDataSIA, unlike
                // the null-tolerant checks above. For Class2, Fctk_0_05_t of 2.1 with gammaC 1.5
                // gives Fctd 0.7. Any other class keeps Fctd at 0.
                if ((memberData as IConcreteMemberDataSIA).MemberImportance == MemberImportance.Class2)
                {
                    Fctd = 0.5 * mat.Fctk_0_05_t(age) / gammaC;
                }

                str.MaxStrain = 0.5;

                // This branch makes the same shape choice as the one above, but passes Fctd to
                // each shape creator as an extra argument.
                switch (mat.DiagramType)
                {
                    case ConcDiagramType.ParabolaRectangle:
                        {
                            var d1 = -mat.Epsc1d;
                            var d2 = -mat.Epsc2d;
                            StressStrainShapeCreatorSIA.CreateConcreteULSDiagramParabolic(d1, d2, designBranch, Fctd, strain, str, ParabolaDivision);
                        }
                        break;
                    case ConcDiagramType.BiLinear:
                        {
                            var bilin1 = -0.00175;
                            var bilin2 = -0.0035;
                            StressStrainShapeCreatorSIA.CreateConcreteDiagramBilinear(bilin1, bilin2, designBranch, Fctd, str);
                        }
                        break;
                    default:
                        throw new System.NotImplementedException();
                }
            }

            return str;
        }

        #endregion
    }
}
