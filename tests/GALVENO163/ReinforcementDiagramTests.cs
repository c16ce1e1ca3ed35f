using System;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using Tests.GALVENO033;
using Xunit;

namespace Tests.GALVENO163
{
	// Reinforcement stress-strain diagrams of EN 1992-1-1, 3.2.7 (Figure 3.8, horizontal top branch).
	public class ReinforcementDiagramTests
	{
		// B500B, Es = 200 GPa; stresses in Pa.
		private static IMaterial Bar()
		{
			return new MatReinforcementECEN { Fyk = 500e6, E = 200e9 };
		}

		// gamma_s 1.15 in the persistent situations, 1.0 in the accidental one (Table 2.1N).
		private static IConcSetupECEN Setup()
		{
			return InterfaceFake<IConcSetupECEN>.Create(
				("NA_2_4_2_4_1_gammaS", a => (CombinationType)a[0] == CombinationType.Accidental ? 1.0 : 1.15),
				("NA_3_2_7_2_Epsud", a => 0.9 * (double)a[0]),
				("NA_2_4_2_4_1_gammaSP", a => (CombinationType)a[0] == CombinationType.Accidental ? 1.0 : 1.15),
				("NA_3_3_6_7_Epsud_p", a => 0.9 * (double)a[0]));
		}

		private static double[][] Points(IStressStrainDiagram diagram)
		{
			return ((StressStrainDiagram)diagram).Points.Select(p => new[] { p.Strain, p.Stress }).ToArray();
		}

		private static IMatDiagramCreator Create(string name)
		{
			var type = typeof(MatDiagCreatorBaseECEN).Assembly.GetType("GALVENO.Services.Concrete.SectionModel.Ec2." + name);
			return (IMatDiagramCreator)Activator.CreateInstance(type, Setup());
		}

		[Fact]
		public void ULS_bar_diagram_yields_at_fyd_and_keeps_it_in_tension_and_compression()
		{
			var diagram = Create("MatDiagReinfUlsPermanentEC2").GetDiagram(Bar());
			// fyd = 500 / 1.15 = 434.78 MPa, reached at eps_yd = fyd / Es = 2.174 per mille.
			double fyd = 500e6 / 1.15, epsyd = fyd / 200e9;
			Assert.Equal(0.0021739, diagram.DecisiveStrain, 7);
			var p = Points(diagram);
			Assert.Equal(5, p.Length);
			Assert.Equal(new[] { -0.5, -fyd }, p[0]);
			Assert.Equal(new[] { -epsyd, -fyd }, p[1]);
			Assert.Equal(new[] { 0.0, 0.0 }, p[2]);
			Assert.Equal(new[] { epsyd, fyd }, p[3]);
			Assert.Equal(new[] { 0.5, fyd }, p[4]);
			Assert.Equal(434.78, p[4][1] / 1e6, 2);
		}

		[Fact]
		public void SLS_bar_diagram_yields_at_fyk_and_the_linear_stress_diagram_is_limited_at_fyk()
		{
			var sls = Create("MatDiagReinfSlsPermanentEC2").GetDiagram(Bar());
			// Characteristic: fyk = 500 MPa at 2.5 per mille.
			Assert.Equal(0.0025, sls.DecisiveStrain, 12);
			Assert.Equal(new[] { 0.5, 500e6 }, Points(sls).Last());

			var linear = Create("MatDiagReinfLinearStressCreatorEC2").GetDiagram(Bar());
			// Straight line of slope Es, its limits at +-fyk / Es.
			Assert.Equal(new[] { new[] { -0.5, -1e11 }, new[] { 0.0, 0.0 }, new[] { 0.5, 1e11 } }, Points(linear));
			Assert.Equal(0.0025, linear.MaxStrain, 12);
			Assert.Equal(-500e6, linear.MinStress);
		}

		[Fact]
		public void Linear_bar_diagram_is_a_straight_line_of_slope_Es()
		{
			var p = Points(Create("MatDiagReinfLinearEC2").GetDiagram(Bar()));
			// Es = 200 GPa over strains from -0.5 to 0.5: -100 GPa to 100 GPa.
			Assert.Equal(new[] { new[] { -0.5, -1e11 }, new[] { 0.0, 0.0 }, new[] { 0.5, 1e11 } }, p);
		}

		[Fact]
		public void Accidental_bar_diagram_has_the_inclined_top_branch_cut_at_eps_ud()
		{
			var bar = new MatReinforcementECEN { Fyk = 500e6, E = 200e9, Epsuk = 0.05, CoeffFtkByFyk = 1.08, DiagramType = ReinfDiagramType.Bilinear };
			var p = Points(Create("MatDiagCreatorReinfUlsAccidentalEC2").GetDiagram(bar));
			// gamma_s = 1.0: fyd = 500 MPa at 2.5 per mille; the branch runs to k fyd = 540 MPa at eps_uk = 5 %
			// and is cut at eps_ud = 0.9 eps_uk = 4.5 %: 500 + 40 * (0.045 - 0.0025) / (0.05 - 0.0025) = 535.79 MPa.
			Assert.Equal(5, p.Length);
			Assert.Equal(new[] { 0.0025, 500e6 }, p[3]);
			Assert.Equal(0.045, p[4][0], 12);
			Assert.Equal(535.79, p[4][1] / 1e6, 2);
			Assert.Equal(-535.79, p[0][1] / 1e6, 2);

			// Without the top branch: fyd held out to a strain of 0.5.
			bar.DiagramType = ReinfDiagramType.BilinearWithoutTopBranch;
			Assert.Equal(new[] { 0.5, 500e6 }, Points(Create("MatDiagCreatorReinfUlsAccidentalEC2").GetDiagram(bar)).Last());
		}

		[Fact]
		public void Accidental_tendon_diagram_is_figure_3_10_cut_at_eps_ud()
		{
			// Y1860 strand: fp0.1k = 1640 MPa, fpk = 1860 MPa, Ep = 195 GPa, eps_uk = 3.5 %; gamma = 1.0.
			var strand = new MatPrestressSteelECEN { Fpk = 1860e6, Fp01k = 1640e6, E = 195e9, Epsuk = 0.035, DiagramType = ReinfDiagramType.Bilinear };
			var creator = (IMatTendonDiagramCreator)Activator.CreateInstance(
				typeof(MatDiagCreatorBaseECEN).Assembly.GetType("GALVENO.Services.Concrete.SectionModel.Ec2.MatDiagCreatorTendonUlsAccidentalEC2"), Setup());
			var p = Points(creator.GetDiagram(strand, null, null, null, default(TypeOfAnchorageZoneData)));
			// Elastic to fp0.1k at 1640 / 195000 = 8.41 per mille, then inclined towards (eps_uk, fpk), cut at
			// eps_ud = 0.9 * 3.5 % = 3.15 %: 1640 + 220 * (0.0315 - 0.0084103) / (0.035 - 0.0084103) = 1831.04 MPa.
			Assert.Equal(3, p.Length);
			Assert.Equal(new[] { 0.0, 0.0 }, p[0]);
			Assert.Equal(0.0084103, p[1][0], 7);
			Assert.Equal(1640e6, p[1][1]);
			Assert.Equal(0.0315, p[2][0], 12);
			Assert.Equal(1831.04, p[2][1] / 1e6, 2);
		}
	}
}
