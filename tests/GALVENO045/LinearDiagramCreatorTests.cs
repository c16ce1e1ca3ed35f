using System.Linq;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using Xunit;

namespace Tests.GALVENO045
{
	/// <summary>
	/// The linear stress-strain diagrams of the section model without a design code.
	/// </summary>
	public class LinearDiagramCreatorTests
	{
		private static double[][] Points(IStressStrainDiagram diagram)
		{
			return ((StressStrainDiagram)diagram).Points.Select(p => new[] { p.Strain, p.Stress }).ToArray();
		}

		[Fact]
		public void EachCreatorGivesTheLineOfSlopeEThroughTheOrigin()
		{
			var concrete = new MatConcreteEN2023 { CalculateDependentValues = false, E = 33e9 };
			var reinforcement = new MatReinforcementECEN { E = 200e9 };
			var steel = new MatSteelECEN { E = 210e9 };
			var tendon = new MatPrestressSteelECEN { E = 195e9 };

			var diagrams = new[]
			{
				new MatDiagConcLinearCreatorNoCode().GetDiagram(concrete, 0.5, 28, 0, null, 0, null),
				new MatDiagReinfLinearCreatorNoCode().GetDiagram(reinforcement),
				new MatDiagSteelLinearCreatorNoCode().GetDiagram(steel),
				new MatDiagTendonLinearCreatorNoCode().GetDiagram(tendon, null, null, null, default(TypeOfAnchorageZoneData)),
			};
			var moduli = new[] { 33e9, 200e9, 210e9, 195e9 };

			for (int i = 0; i < diagrams.Length; i++)
			{
				// strains -0.5, 0 and 0.5 with stress E * strain
				Assert.Equal(new[] { new[] { -0.5, -0.5 * moduli[i] }, new[] { 0.0, 0.0 }, new[] { 0.5, 0.5 * moduli[i] } }, Points(diagrams[i]));
			}
			Assert.Same(steel, diagrams[2].Material);
		}

		[Fact]
		public void ConcreteWithoutStiffnessGivesNoPointsAndUserSteelKeepsItsDiagram()
		{
			var concrete = new MatConcreteEN2023 { CalculateDependentValues = false, E = 0.05 };
			Assert.Empty(Points(new MatDiagConcLinearCreatorNoCode().GetDiagram(concrete, 0.5, 28, 0, null, 0, null)));

			var steel = new MatSteelECEN { E = 210e9, DiagramType = SteelDiagramType.User };
			steel.UserDiagram = new Polygon2D { new Point(-0.01, -235e6), new Point(0, 0), new Point(0.01, 235e6) };
			Assert.Equal(new[] { new[] { -0.01, -235e6 }, new[] { 0.0, 0.0 }, new[] { 0.01, 235e6 } }, Points(new MatDiagSteelLinearCreatorNoCode().GetDiagram(steel)));
		}
	}
}
