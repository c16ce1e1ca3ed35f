/*
 * Creates the design stress-strain diagram for reinforcing steel in permanent ULS combinations.
 * When a temperature is given, the diagram comes from the material's temperature curve and every
 * partial-factor step is skipped. Otherwise fyd follows from the permanent gammaS and the yield
 * strain is fyd / E. The top-branch stress is then re-evaluated at epsud before a bilinear,
 * flat-topped or user-defined shape is drawn.
 */
using System;
using System.Windows;
using GALVENO.Mathematics;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
	public class MatDiagCreatorReinfUlsPermanentEC2 : MatDiagCreatorBaseECEN, IMatDiagramCreator
    {
        public MatDiagCreatorReinfUlsPermanentEC2(Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup) { }

        #region IReinforcementDiagramCreator Members
        public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
        {
            var reinf = material as IMatReinforcementECEN;
            IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();
            Diagram.Material = material;

            // The early return means a temperature-driven diagram never reaches the diagram-type
            // switch below.
            if (temperature.HasValue)
            {
                StressStrainShapeCreator.TemperatureCurve2DToStressStrainDiagram(temperature, reinf, Diagram);
                return Diagram;
            }

            var gammaS = Setup.NA_2_4_2_4_1_gammaS(Analysis.CombinationType.ULSPermanent);
            var epsuk = reinf.Epsuk;
            var epsud = Setup.NA_3_2_7_2_Epsud(epsuk);
            var fyd = reinf.CalcFyd(gammaS);
            var ftk = reinf.CalcFtk(fyd, reinf.CoeffFtkByFyk);
            var E = reinf.E;
            var epsyMod = fyd / E;
            // ftk is replaced by the stress on the line from (epsyMod, fyd) to (epsuk, ftk) at
            // epsud. For example, points (0.002, 400) and (0.05, 460) give about 453.8 at 0.045 on
            // a straight line.
            ftk = Tools.Interpolate(new Point(epsyMod, fyd), new Point(epsuk, ftk), epsud);
            switch (reinf.DiagramType)
            {
                case ReinfDiagramType.Bilinear:
                    StressStrainShapeCreator.CreateReinforcementBarDiagramBilinerWithAnInclinedTopBranch(epsyMod, fyd, epsud, ftk, Diagram);
                    break;
                case ReinfDiagramType.BilinearWithoutTopBranch:
                    StressStrainShapeCreator.CreateReinforcementBarDiagramBilinerWithOutAnInclinedTopBranch(epsyMod, fyd, 0.5, Diagram);
                    break;
                case ReinfDiagramType.UserDefined:
                    StressStrainShapeCreator.CreateReinforcementUserDefinedDiagram(reinf.UserDiagram, Diagram);
                    break;
                default:
                    throw new NotImplementedException();
            }
            return Diagram;
        }
        #endregion
    }
}
