/*
 * Builds the ULS reinforcement stress-strain diagram from the steel design yield strength. It
 * picks a bilinear shape with or without an inclined top branch, according to the material's
 * diagram type. CalcFsd gets gammaS and the ULS reinforcement coefficient from the setup; apart
 * from that combination type, the steps match the accidental variant.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;
using System;

namespace GALVENO.Services.Concrete.SectionModel.SIA
{
    public class MatDiagCreatorReinfUlsSIA : MatDiagCreatorBaseSIA, IMatDiagramCreator
    {
        #region Constructors

        public MatDiagCreatorReinfUlsSIA(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
        {
            var mat = material as IMatReinforcementSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;

            double designBranch = mat.CalcFsd(this.Setup.GammaS, this.Setup.CoeffReinforcementStrength(CombinationType.ULS));
            // For example, a design strength of 400 with E 200000 gives strainSy 0.002. With
            // CoeffKs 1.05, designTop is 420.
            double strainSy = designBranch / mat.E;
            double designTop = designBranch * mat.CoeffKs;
            double strainAy = mat.Epsud;
            double E = material.E;
            // DecisiveStrain divides by the modulus read through IMaterial.E rather than through
            // the cast reinforcement material.
            str.DecisiveStrain = designBranch / E;

            // BiLinearWithInclined passes Epsud and designTop as the end of the top branch.
            // BiLinear passes 0.5 as its strain argument. Any other type throws
            // NotImplementedException.
            switch (mat.DiagramType)
            {
                case ReinfDiagramType.BiLinearWithInclined:
                    StressStrainShapeCreatorSIA.CreateDiagramBilinerWithAnInclinedTopBranch(strainSy, designBranch, strainAy, designTop, str);
                    break;
                case ReinfDiagramType.BiLinear:
                    StressStrainShapeCreatorSIA.CreateDiagramBilinerWithOutAnInclinedTopBranch(strainSy, designBranch, 0.5, str);
                    break;
                default:
                    throw new NotImplementedException();
            }

            return str;
        }

        #endregion
    }
}
