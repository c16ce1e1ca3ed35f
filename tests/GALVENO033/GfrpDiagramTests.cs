using System;
using System.Linq;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.GFRP;
using GALVENO.Services.Setup.Concrete.GFRP;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using Xunit;

namespace Tests.GALVENO033
{
	public class GfrpDiagramTests
	{
		private static IConcSetupGFRP Setup()
		{
			return InterfaceFake<IConcSetupGFRP>.Create(
				InterfaceFake<IConcSetupGFRP>.Value("GammaC", 1.5),
				InterfaceFake<IConcSetupGFRP>.Value("GammaF", 1.5),
				InterfaceFake<IConcSetupGFRP>.Value("Alphacc", 1.0));
		}

		// C30/37: fcd = alpha_cc * fck / gamma_c, from the arguments the creator passes.
		private static IMatConcreteGFRP Concrete(ConcDiagramType type)
		{
			return InterfaceFake<IMatConcreteGFRP>.Create(
				InterfaceFake<IMatConcreteGFRP>.Value("DiagramType", type),
				InterfaceFake<IMatConcreteGFRP>.Value("NFactor", 2.0),
				InterfaceFake<IMatConcreteGFRP>.Value("Epsc2", 0.002),
				InterfaceFake<IMatConcreteGFRP>.Value("Epscu2", 0.0035),
				InterfaceFake<IMatConcreteGFRP>.Value("Epsc3", 0.00175),
				InterfaceFake<IMatConcreteGFRP>.Value("Epscu3", 0.0035),
				InterfaceFake<IMatConcreteGFRP>.Value("Fck_t", 30.0),
				InterfaceFake<IMatConcreteGFRP>.Value("Fctm_t", 2.9),
				InterfaceFake<IMatConcreteGFRP>.Value("Ecm_t", 33000.0),
				("Fcd_t", a => (double)a[0] * 30.0 / (double)a[1]));
		}

		private static IMatReinforcementGFRP Bar()
		{
			return InterfaceFake<IMatReinforcementGFRP>.Create(
				InterfaceFake<IMatReinforcementGFRP>.Value("E", 50000.0),
				("CalcFydULS", a => 750.0 / (double)a[0]),
				("CalcFydSLS", a => 0.3 * 750.0));
		}

		private static double[][] Points(IStressStrainDiagram diagram)
		{
			return ((StressStrainDiagram)diagram).Points.Select(p => new[] { p.Strain, p.Stress }).ToArray();
		}

		[Fact]
		public void Concrete_ULS_diagram_is_the_parabola_rectangle_or_the_bilinear_at_fcd()
		{
			var creator = new MatDiagConULSParabolicOrBilinear(Setup());

			var parabola = creator.GetDiagram(Concrete(ConcDiagramType.Parabolic), 0, 28, 0, null, 0, null);
			var p = Points(parabola);
			// fcd = 30 / 1.5 = 20 MPa; the plateau from -3.5 to -2 per mille, the parabola to the origin.
			Assert.Equal(new[] { -0.0035, -20.0 }, p[0]);
			Assert.Equal(new[] { -0.002, -20.0 }, p[1]);
			Assert.Equal(new[] { 0.0, 0.0 }, p.Last());
			// At half of eps_c2: 20 * (1 - 0.5^2) = 15 MPa.
			var half = p.Single(x => Math.Abs(x[0] + 0.001) < 1e-12);
			Assert.Equal(-15.0, half[1], 9);
			Assert.Equal(0.5, parabola.MaxStrain);
			Assert.Equal(-0.0035, parabola.MinStrain);

			var bilinear = Points(creator.GetDiagram(Concrete(ConcDiagramType.Bilinear), 0, 28, 0, null, 0, null));
			Assert.Equal(new[] { new[] { -0.0035, -20.0 }, new[] { -0.00175, -20.0 }, new[] { 0.0, 0.0 } }, bilinear);
		}

		[Fact]
		public void GFRP_bar_diagrams_take_no_compression_and_end_or_stay_at_fyd()
		{
			var setup = Setup();
			var limited = Create("MatDiagReinfULSLinearLimited", setup).GetDiagram(Bar());
			// fyd = 750 / 1.5 = 500 MPa at 500 / 50000 = 1 %.
			Assert.Equal(0.01, limited.DecisiveStrain, 12);
			Assert.Equal(new[] { new[] { -0.5, 0.0 }, new[] { 0.0, 0.0 }, new[] { 0.01, 500.0 } }, Points(limited));
			Assert.Equal(0.01, limited.MaxStrain, 12);

			var unlimited = Create("MatDiagReinfULSLinearUnlimited", setup).GetDiagram(Bar());
			Assert.Equal(new[] { 0.5, 500.0 }, Points(unlimited).Last());
			Assert.Equal(0.5, unlimited.MaxStrain);

			// SLS: the strength from CalcFydSLS (225 MPa), decisive at 225 / 50000.
			var sls = Create("MatDiagReinfSLSLinear", setup).GetDiagram(Bar());
			Assert.Equal(0.0045, sls.DecisiveStrain, 12);
		}

		[Fact]
		public void SLS_uncracked_concrete_line_uses_the_creep_reduced_modulus_and_the_strengths_as_limits()
		{
			var creator = (IMatConcreteDiagramCreator)Activator.CreateInstance(
				typeof(MatDiagCreatorBaseGFRP).Assembly.GetType("GALVENO.Services.Concrete.SectionModel.GFRP.MatDiagConSLSLinearUnCracked"),
				Setup());
			// Eceff = 33000 / (1 + 2) = 11000 MPa.
			var diagram = creator.GetDiagram(Concrete(ConcDiagramType.Parabolic), 0, 28, 2.0, null, 0, null);
			Assert.Equal(new[] { new[] { -0.5, -5500.0 }, new[] { 0.0, 0.0 }, new[] { 0.5, 5500.0 } }, Points(diagram));
			Assert.Equal(2.9 / 11000, diagram.MaxStrain, 12);
			Assert.Equal(-30.0 / 11000, diagram.MinStrain, 12);
			Assert.True(diagram.DecisiveDiagram);

			// Without creep the modulus stays 33000.
			Assert.Equal(2.9 / 33000, creator.GetDiagram(Concrete(ConcDiagramType.Parabolic), 0, 28, 0.0, null, 0, null).MaxStrain, 12);
		}

		private static IMatDiagramCreator Create(string name, IConcSetupGFRP setup)
		{
			var type = typeof(MatDiagCreatorBaseGFRP).Assembly.GetType("GALVENO.Services.Concrete.SectionModel.GFRP." + name);
			return (IMatDiagramCreator)Activator.CreateInstance(type, setup);
		}
	}
}
