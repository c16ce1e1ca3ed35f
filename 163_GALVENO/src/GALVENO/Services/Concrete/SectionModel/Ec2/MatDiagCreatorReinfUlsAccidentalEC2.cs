/*
 * Creates the design stress-strain diagram for reinforcing steel in accidental combinations. The
 * accidental partial factor gives fyd, and the yield strain is fyd / E. The top-branch stress is
 * recomputed at the design ultimate strain epsud from the line between the yield point and (epsuk,
 * ftk). Bilinear steel gets an inclined top branch ending at epsud; the variant without a top
 * branch stays flat at fyd up to strain 0.5.
 */
using System;
using System.Windows;
using GALVENO.Mathematics;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
	public class MatDiagCreatorReinfUlsAccidentalEC2 : MatDiagCreatorBaseECEN, IMatDiagramCreator
    {
        public MatDiagCreatorReinfUlsAccidentalEC2(Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup) { }

        #region IReinforcementDiagramCreator Members
        public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
        {
            var reinf = material as IMatReinforcementECEN;
            IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();
            Diagram.Material = material;

            var gammaS = Setup.NA_2_4_2_4_1_gammaS(Analysis.CombinationType.Accidental);
            var epsuk = reinf.Epsuk;
            var epsud = Setup.NA_3_2_7_2_Epsud(epsuk);
            var fyd = reinf.CalcFyd(gammaS);
            var ftk = reinf.CalcFtk(fyd, reinf.CoeffFtkByFyk);
            var E = reinf.E;
            // For fyd = 435 and E = 200000 this gives epsyMod ≈ 0.002175.
            var epsyMod = fyd / E;
            ftk = Tools.Interpolate(new Point(epsyMod, fyd), new Point(epsuk, ftk), epsud);
            switch (reinf.DiagramType)
            {
                case ReinfDiagramType.Bilinear:
                    StressStrainShapeCreator.CreateReinforcementBarDiagramBilinerWithAnInclinedTopBranch(epsyMod, fyd, epsud, ftk, Diagram);
                    break;
                case ReinfDiagramType.BilinearWithoutTopBranch:
                    StressStrainShapeCreator.CreateReinforcementBarDiagramBilinerWithOutAnInclinedTopBranch(epsyMod, fyd, 0.5, Diagram);
                    break;
                default:
                    throw new NotImplementedException();
            }
            return Diagram;
        }
        #endregion
    }
}
