using System.Linq;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.SIA;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.SIA;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;
using Tests.GALVENO033;
using Xunit;

namespace Tests.GALVENO060
{
	public class SiaDiagramTests
	{
		// gammaC 1.5, gammaS 1.15; the strength coefficients: 1.0 in ULS, 1.2 in accidental combinations.
		private static IConcSetupSIA Setup()
		{
			return InterfaceFake<IConcSetupSIA>.Create(
				InterfaceFake<IConcSetupSIA>.Value("GammaC", 1.5),
				InterfaceFake<IConcSetupSIA>.Value("GammaS", 1.15),
				("CoeffConcreteStrength", a => (CombinationType)a[0] == CombinationType.Accidental ? 1.2 : 1.0),
				("CoeffReinforcementStrength", a => 1.0));
		}

		private static IConcreteMemberDataSIA Member(MemberImportance importance)
		{
			var axis = InterfaceFake<ITimeAxis>.Create();
			return InterfaceFake<IConcreteMemberDataSIA>.Create(
				InterfaceFake<IConcreteMemberDataSIA>.Value("MemberImportance", importance),
				("GetTimeAxis", a => axis));
		}

		// C30/37: fcd = coefficient * fck / gammaC, from the arguments the creator passes.
		private static IMatConcreteSIA Concrete(ConcDiagramType type, bool plain = false)
		{
			return InterfaceFake<IMatConcreteSIA>.Create(
				InterfaceFake<IMatConcreteSIA>.Value("DiagramType", type),
				InterfaceFake<IMatConcreteSIA>.Value("PlainConcreteDiagram", plain),
				InterfaceFake<IMatConcreteSIA>.Value("Epsc1d", 0.002),
				InterfaceFake<IMatConcreteSIA>.Value("Epsc2d", 0.003),
				InterfaceFake<IMatConcreteSIA>.Value("Ecd_t", 25000.0),
				InterfaceFake<IMatConcreteSIA>.Value("Fctk_0_05_t", 2.0),
				("Fcd_t", a => (double)a[2] * 30.0 / (double)a[0]));
		}

		private static double[][] Points(IStressStrainDiagram diagram)
		{
			return ((StressStrainDiagram)diagram).Points.Select(p => new[] { p.Strain, p.Stress }).ToArray();
		}

		[Fact]
		public void Concrete_ULS_diagram_of_SIA_262_at_fcd()
		{
			var creator = new MatDiagCreatorConcreteUlsSIA(Setup());
			var diagram = creator.GetDiagram(Concrete(ConcDiagramType.ParabolaRectangle), 0, 28, 0, Member(MemberImportance.Class1), 0, null);
			var p = Points(diagram);
			// fcd = 30 / 1.5 = 20 MPa: plateau from -3 to -2 per mille, parabola 20 * (1 - (1 - eps/eps_c1d)^2).
			Assert.Equal(new[] { -0.003, -20.0 }, p[0]);
			Assert.Equal(new[] { -0.002, -20.0 }, p[1]);
			Assert.Equal(-15.0, p.Single(x => System.Math.Abs(x[0] + 0.001) < 1e-12)[1], 9);
			Assert.Equal(new[] { 0.0, 0.0 }, p.Last());
			Assert.Equal(-0.002, diagram.DecisiveStrain);

			// The bilinear diagram has the fixed strains -1.75 and -3.5 per mille.
			var bilinear = Points(creator.GetDiagram(Concrete(ConcDiagramType.BiLinear), 0, 28, 0, Member(MemberImportance.Class1), 0, null));
			Assert.Equal(new[] { new[] { -0.0035, -20.0 }, new[] { -0.00175, -20.0 }, new[] { 0.0, 0.0 } }, bilinear);

			// Accidental combinations take their own strength coefficient: 1.2 * 20 = 24 MPa.
			var accidental = Points(new MatDiagCreatorConcreteUlsAccidentalSIA(Setup()).GetDiagram(Concrete(ConcDiagramType.BiLinear), 0, 28, 0, Member(MemberImportance.Class1), 0, null));
			Assert.Equal(-24.0, accidental[0][1], 9);
		}

		[Fact]
		public void Plain_concrete_takes_80_percent_and_tension_only_in_importance_class_2()
		{
			var creator = new MatDiagCreatorConcreteUlsSIA(Setup());
			var class2 = creator.GetDiagram(Concrete(ConcDiagramType.BiLinear, plain: true), 0, 28, 0, Member(MemberImportance.Class2), 0, null);
			var p = Points(class2);
			// 0.8 * 20 = 16 MPa; fctd = 0.5 * 2.0 / 1.5 MPa.
			Assert.Equal(-16.0, p[0][1], 9);
			Assert.Equal(0.5 * 2.0 / 1.5, p.Max(x => x[1]), 9);
			Assert.Equal(0.5, class2.MaxStrain);

			var class1 = Points(creator.GetDiagram(Concrete(ConcDiagramType.BiLinear, plain: true), 0, 28, 0, Member(MemberImportance.Class1), 0, null));
			Assert.Equal(0.0, class1.Max(x => x[1]));
		}

		[Fact]
		public void Reinforcement_ULS_diagram_yields_at_fsd()
		{
			var bar = InterfaceFake<IMatReinforcementSIA>.Create(
				InterfaceFake<IMatReinforcementSIA>.Value("E", 205000.0),
				InterfaceFake<IMatReinforcementSIA>.Value("CoeffKs", 1.08),
				InterfaceFake<IMatReinforcementSIA>.Value("Epsud", 0.02),
				InterfaceFake<IMatReinforcementSIA>.Value("DiagramType", ReinfDiagramType.BiLinearWithInclined),
				("CalcFsd", a => 500.0 / (double)a[0] * (double)a[1]));
			var diagram = new MatDiagCreatorReinfUlsSIA(Setup()).GetDiagram(bar);
			double fsd = 500.0 / 1.15;
			Assert.Equal(fsd / 205000.0, diagram.DecisiveStrain, 12);
			var p = Points(diagram);
			Assert.Equal(new[] { 0.02, fsd * 1.08 }, p.Last());
			Assert.Equal(new[] { fsd / 205000.0, fsd }, p[3]);
			Assert.Equal(new[] { -0.02, -fsd * 1.08 }, p[0]);
		}

		[Fact]
		public void Deflection_of_a_simply_supported_span_from_its_moment()
		{
			var stiffness = InterfaceFake<ISectStiffnesses>.Create(InterfaceFake<ISectStiffnesses>.Value("EIy", 1e13));
			var deformations = new Deformations();
			// My = 8e6 N.mm over 4000 mm: q = 4 N/mm; 5 q l^4 / (384 EI) = 1.333 mm.
			Assert.True(DeflectionCalculation.CalculateXZ(4000, TypeDeflectionSheme.SimpleSupportTwoEqual, new InternalForce(0, 8e6, 0), stiffness, ref deformations));
			Assert.Equal(4.0 / 3.0, deformations.Uz, 9);

			var none = new Deformations { Uz = 7 };
			var zero = InterfaceFake<ISectStiffnesses>.Create();
			Assert.False(DeflectionCalculation.CalculateXZ(4000, TypeDeflectionSheme.SimpleSupportTwoEqual, new InternalForce(0, 8e6, 0), zero, ref none));
			Assert.Equal(7, none.Uz);
		}
	}
}
