/*
 * Creates the concrete stress-strain diagram for the long-term permanent ULS case from the
 * characteristic strength alone. The value stored in GammaC is the negated Fck, with no partial
 * factor or alpha_cc applied. The age check runs first, and if it fails the diagram is returned
 * holding only its material; otherwise a bilinear or parabolic shape is drawn, with compression
 * negative.
 */
using System;
using System.Windows;
using GALVENO.ErrorControl;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
	public class MatDiagCreatorConcreteUlsPermanentLongEC2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        public MatDiagCreatorConcreteUlsPermanentLongEC2(Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup) { }   

        #region IConcreteDiagramCreator Members
        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformity.NonConformityInSection nonConformityInSection, double? temperature = null)
        {
            bool isDesignCheckInAgeLess3Days = memberData != null && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);

            var concrete = material as IMatConcreteECEN;
            IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();

            Diagram.Material = material;
            // GammaC holds -Fck, not a factor, and is passed where the other creators pass the
            // negated design strength, so the plateau sits at -Fck; for example, Fck = 30 gives a
            // plateau at -30.
            var GammaC = -concrete.Fck;
            if (TestOfMaterialConcreteEC2_Age(concrete, age, nonConformityInSection, isDesignCheckInAgeLess3Days))
            {
                switch (concrete.DiagramType)
                {
                    case ConcDiagramType.Bilinear:
                        double epsc3_ = -concrete.Epsc3;
                        double epscu3_ = -concrete.Epscu3;
                        StressStrainShapeCreator.CreateConcreteDiagramBilinear(epsc3_, epscu3_, GammaC, Diagram);
                        break;
                    case ConcDiagramType.Parabolic:
                        double epsc2_ = -concrete.Epsc2;
                        double epscu2_ = -concrete.Epscu2;
                        StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(concrete.NFactor, epsc2_, epscu2_, GammaC, Diagram, ParabolaDivision);
                        break;
                    default:
                        // User-defined and any other diagram types throw here.
                        throw new NotImplementedException();
                };
            }
            return Diagram;
        }
        #endregion
    }
}
