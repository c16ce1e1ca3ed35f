/*
 * Builds the ULS reinforcement diagram for accidental combinations from the steel design yield
 * strength. A bilinear shape, with or without an inclined top branch, is picked from the
 * material's diagram type. CalcFsd gets gammaS and the Accidental reinforcement coefficient from
 * the setup.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;

namespace GALVENO.Services.Concrete.SectionModel.SIA
{
    public class MatDiagCreatorReinfUlsAccidentalSIA : MatDiagCreatorBaseSIA, IMatDiagramCreator
    {
        #region Constructors

        public MatDiagCreatorReinfUlsAccidentalSIA(IConcSetupSIA setup)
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

            double designBranch = mat.CalcFsd(this.Setup.GammaS, this.Setup.CoeffReinforcementStrength(CombinationType.Accidental));
            // For example, a design strength of 435 with E 205000 gives strainSy ≈ 0.00212. With
            // CoeffKs 1.08, designTop ≈ 469.8.
            double strainSy = designBranch / mat.E;
            double designTop = designBranch * mat.CoeffKs;
            double strainAy = mat.Epsud;
            double E = material.E;

            // DecisiveStrain is the design strength divided by the modulus read through the
            // IMaterial interface.
            str.DecisiveStrain = designBranch / E;

            // The inclined variant receives designTop at strain Epsud. Plain bilinear receives 0.5
            // as its strain argument instead of Epsud and designTop. Any other type throws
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
                    throw new System.NotImplementedException();
            }

            return str;
        }

        #endregion
    }
}
