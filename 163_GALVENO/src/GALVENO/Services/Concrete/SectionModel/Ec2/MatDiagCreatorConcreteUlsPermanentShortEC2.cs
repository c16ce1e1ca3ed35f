/*
 * Creates the short-term permanent ULS concrete stress-strain diagram directly from the
 * characteristic strength, with no partial factor, alpha_cc or material check. The plateau stress
 * is -Fck, stored in GammaC, and the strain limits are negated so compression is negative. Only
 * bilinear and parabolic types are drawn; any other type throws.
 */
using System;
using System.Windows;
using GALVENO.ErrorControl;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
	public class MatDiagCreatorConcreteUlsPermanentShortEC2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagCreatorConcreteUlsPermanentShortEC2(Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup) { }

        #region IConcreteDiagramCreator Members
        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformity.NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            // No age or member data is consulted, so the diagram is the same at every age. The
            // material must implement IMatConcreteECEN, or reading Fck throws.
            var concrete = material as IMatConcreteECEN;
            IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();

            Diagram.Material = material;
            // For Fck = 25 the plateau is at -25.
            var GammaC = -concrete.Fck;

            double Epsc2, Epsc3, Epscu2, Epscu3;
            switch (concrete.DiagramType)
            {
                case ConcDiagramType.Bilinear:
                    Epsc3 = -concrete.Epsc3;
                    Epscu3 = -concrete.Epscu3;
                    StressStrainShapeCreator.CreateConcreteDiagramBilinear(Epsc3, Epscu3, GammaC, Diagram);
                    break;
                case ConcDiagramType.Parabolic:
                    Epsc2 = -concrete.Epsc2;
                    Epscu2 = -concrete.Epscu2;
                    StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(concrete.NFactor, Epsc2, Epscu2, GammaC, Diagram, ParabolaDivision);
                    break;
                default:
                    throw new NotImplementedException();
            };

            return Diagram;
        }
        #endregion
    }
}
