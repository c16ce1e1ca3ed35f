/*
 * Builds the ULS concrete stress-strain diagram, choosing the curve shape from the material's
 * diagram type and delegating the point generation to StressStrainShapeCreatorSIA. The design
 * strength comes from Fcd_t with gammaC and the ULS strength coefficient. Materials without
 * PlainConcreteDiagram get a shape driven by design strength alone. Plain concrete gets 0.8 of
 * that strength, a tensile strength that is non-zero only for Class2 members, and MaxStrain 0.5
 * set before the shape call. DecisiveStrain is -Epsc1d whichever path runs.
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
    public class MatDiagCreatorConcreteUlsSIA : MatDiagCreatorBaseSIA, IMatConcreteDiagramCreator
    {
        #region Constructors

        public MatDiagCreatorConcreteUlsSIA(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatConcreteDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // Null memberData yields false here and also skips GetTimeAxis in the
            // strength-coefficient test.
            bool isLoadedInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var mat = material as IMatConcreteSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;

            double gammaC = this.Setup.GammaC;
            double designBranch = -mat.Fcd_t(gammaC, age, this.Setup.CoeffConcreteStrength(CombinationType.ULS, memberData != null && memberData.GetTimeAxis(timeAxisIndex).IsAnyPermanentLoadBefore28Days()), isLoadedInAgeLess3Days); ;
            // Despite its name, strain holds the negated modulus Ecd_t(age). Only the parabolic
            // shape creators receive it.
            double strain = -mat.Ecd_t(age);
            str.DecisiveStrain = -mat.Epsc1d;

            if (!mat.PlainConcreteDiagram)
            {
                // Parabola-rectangle passes the material strains -Epsc1d and -Epsc2d plus
                // ParabolaDivision. Bilinear passes the fixed strains -0.00175 and -0.0035. Any
                // other type throws NotImplementedException.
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
                // Here memberData must be a non-null IConcreteMemberDataSIA, because
                // MemberImportance is read from the cast result without a null check.
                var memberDataSIA = memberData as IConcreteMemberDataSIA;
                // For example, a design strength of -25 becomes -20 on the plain-concrete path.
                designBranch *= 0.8;
                var Fctd = 0.0;
                // Only Class2 members get a tensile strength. For example, Fctk_0_05_t of 1.8 with
                // gammaC 1.5 gives Fctd 0.6, while any other class keeps 0.
                if (memberDataSIA.MemberImportance == MemberImportance.Class2)
                {
                    Fctd = 0.5 * mat.Fctk_0_05_t(age) / gammaC;
                }
                str.MaxStrain = 0.5;
                // The shape choice mirrors the branch above, with Fctd passed as an extra argument
                // to each shape creator.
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
