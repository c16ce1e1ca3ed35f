using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.SectionModel.GFRP;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material.GFRP;
using Xunit;

namespace Tests.GALVENO033
{
	public class GfrpCreepShrinkageTests
	{
		private const double Day = 86400.0;

		private static IRegion2D Rectangle(double x0, double y0, double x1, double y1)
		{
			var outline = new PolyLine2D(new Point(x0, y0));
			outline.Segments.Add(new LineSegment2D(new Point(x1, y0)));
			outline.Segments.Add(new LineSegment2D(new Point(x1, y1)));
			outline.Segments.Add(new LineSegment2D(new Point(x0, y1)));
			outline.Segments.Add(new LineSegment2D(new Point(x0, y0)));
			return new Region2D(outline);
		}

		// C30/37 (fcm 38 MPa, fck 30 MPa, in Pa as the model keeps them), cement class N.
		private static ICssComponent Component(IRegion2D region)
		{
			var concrete = InterfaceFake<IMatConcreteGFRP>.Create(
				InterfaceFake<IMatConcreteGFRP>.Value("Fcm", 38e6),
				InterfaceFake<IMatConcreteGFRP>.Value("Fck", 30e6),
				InterfaceFake<IMatConcreteGFRP>.Value("CementClass", ConcCementClassGFRP.N));
			return new CssComponent(region, concrete);
		}

		private static ICreepAndShrinkageCoeffCalculator Calculator()
		{
			var type = typeof(MatDiagCreatorBaseGFRP).Assembly.GetType("GALVENO.Services.Concrete.ServicePoint.Calculations.GFRP.CreepAndShrinkageCoeffCalculatorGFRP");
			return (ICreepAndShrinkageCoeffCalculator)Activator.CreateInstance(type, true);
		}

		[Fact]
		public void Creep_and_shrinkage_of_a_rectangle_by_EN_1992_1_1_annex_B()
		{
			// 300 x 500 mm: Ac 0.15 m2, u 1.6 m, h0 = 187.5 mm; RH 50 %, loaded at 28 days, age 10000 days.
			var calculator = Calculator();
			calculator.SetItems(new[] { Component(Rectangle(0, 0, 0.3, 0.5)) }, new Dictionary<ICssComponent, double>(), 0);

			// phi_RH 1.7949 * beta(fcm) 2.7253 * beta(t0) 0.48845 * beta_c 0.98483 (beta_H 521.2).
			Assert.Equal(2.35315, calculator.CalculateCreepCoefficient(10000 * Day, 28 * Day, 7 * Day, 0.5, false, false, null), 4);
			// drying 0.98983 * kh 0.86875 * 482.24e-6 + autogenous 50e-6 (dried from 7 days).
			Assert.Equal(464.6853e-6, calculator.CalculateShrinkageCoefficient(10000 * Day, 7 * Day, 0.5, false, false, null), 9);
		}

		[Fact]
		public void A_joint_between_two_components_does_not_dry()
		{
			// The same rectangle as two 300 x 250 mm parts: each dries along 0.8 m (the joint is not
			// exposed), so h0 stays 187.5 mm and so does the creep coefficient.
			var calculator = Calculator();
			calculator.SetItems(new[] { Component(Rectangle(0, 0, 0.3, 0.25)), Component(Rectangle(0, 0.25, 0.3, 0.5)) },
				new Dictionary<ICssComponent, double>(), 0);
			Assert.Equal(2.35315, calculator.CalculateCreepCoefficient(10000 * Day, 28 * Day, 7 * Day, 0.5, false, false, null), 4);

			// A drying circumference given for a component is taken instead: u = 0.3 m gives h0 = 500 mm.
			var sealedSides = Component(Rectangle(0, 0, 0.3, 0.25));
			calculator.SetItems(new[] { sealedSides }, new Dictionary<ICssComponent, double> { { sealedSides, 0.3 } }, 0);
			Assert.True(calculator.CalculateCreepCoefficient(10000 * Day, 28 * Day, 7 * Day, 0.5, false, false, null) < 2.2);
		}
	}
}
