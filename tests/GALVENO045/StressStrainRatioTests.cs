using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.IntDiagram;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using Xunit;

namespace Tests.GALVENO045
{
	/// <summary>
	/// Where the strain plane of the interaction diagram turns for pure compression (EN 1992-1-1
	/// 6.1 (5), Fig. 6.1 pivot C): the strain ratio eps_c / eps_cu of the concrete diagram.
	/// </summary>
	public class StressStrainRatioTests
	{
		// an EN 1992-1-1:2004 concrete for the test (no class of the project implements its interface)
		private class Concrete2004 : MatConcreteEN2023, IMatConcreteEN2004
		{
			public double Epsc1 { get; set; }
			public double Epsc3 { get; set; }
			public double Epscu1 { get; set; }
			public double Epscu3 { get; set; }
			public double NFactor { get; set; }
			public ConcCementClass CementClass { get; set; }
			ConcAggregateType IMatConcreteEN2004.AggregateType { get; set; }
			public ConcDiagramType DiagramType { get; set; }
			public ConcFireDiagramType FireDiagramType { get; set; }
			public bool SilicaFume { get; set; }
			public bool PlainConcreteDiagram { get; set; }
			public IPolygon2D UserDiagram { get; set; }
			public double GetCementClassCoeff(bool highStrength) { return 0; }
		}

		[Fact]
		public void RatioComesFromTheDiagramOfTheConcrete()
		{
			// C30/37, parabola-rectangle: eps_c2 = 2.0 permille, eps_cu2 = 3.5 permille (Table 3.1)
			var concrete = new Concrete2004 { DiagramType = ConcDiagramType.ParabolaRectangle, Epsc2 = -0.002, Epscu2 = -0.0035, Epsc3 = -0.00175, Epscu3 = -0.0035 };
			var ratio = StressStrainRatioProvider.GetRatio(concrete);
			Assert.Equal(2.0 / 3.5, ratio.StrainRatio, 12);
			Assert.Equal(1.5 / 3.5, ratio.HeightRatio, 12);

			// bilinear: eps_c3 = 1.75, eps_cu3 = 3.5 permille
			concrete.DiagramType = ConcDiagramType.Bilinear;
			ratio = StressStrainRatioProvider.GetRatio(concrete);
			Assert.Equal(0.5, ratio.StrainRatio, 12);
			Assert.Equal(0.5, ratio.HeightRatio, 12);

			// other diagrams and other concretes: 4/7 for both
			concrete.DiagramType = ConcDiagramType.UserDefined;
			Assert.Equal(4.0 / 7, StressStrainRatioProvider.GetRatio(concrete).HeightRatio, 12);
			ratio = StressStrainRatioProvider.GetRatio(new MatConcreteEN2023());
			Assert.Equal(4.0 / 7, ratio.StrainRatio, 12);
			Assert.Equal(4.0 / 7, ratio.HeightRatio, 12);
		}
	}
}
