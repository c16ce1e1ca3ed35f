using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.AUS;
using GALVENO.StructModel.Libraries.CrossSection;
using ConModeler.ConnectionPlugIn;
using Moq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheckAUS;
using SyneLin.Connections.Model;
using Tests.ConnectionCheckCodePacks;
using Xunit;

namespace Tests.PrideZaConnectionCheckAUS
{
	public class BasePlateShearLugCalculatorAUSTests
	{
		// A 100 x 200 mm lug, 200 mm long, under a shear along global X: it bears with its 200 mm
		// side, 0.2 m x 0.2 m = 0.04 m2, wherever the anchor grid stands.
		[Theory]
		[InlineData(0, 0)]
		[InlineData(2, 3)]
		public void Lug_bearing_area_does_not_depend_on_where_the_anchor_grid_stands(double x, double y)
		{
			var ctx = new BasePlateShearCheckResDataExt();
			var calculator = new BasePlateShearLugCalculatorAUS(ctx);

			var plate = new Mock<IOpenPlate>();
			plate.SetupGet(p => p.LCS).Returns(new Matrix44());
			var steel = new Mock<ISteelSetupAUS>();
			steel.SetupGet(s => s.CrtBearing).Returns(0.6);
			var setup = new Mock<IConnectionSetup>();
			setup.SetupGet(s => s.SteelSetup).Returns(steel.As<IModelItem>().Object);
			var components = new Mock<ICssComponentCollection>();
			components.SetupGet(c => c.Items).Returns(new List<ICssComponent>());
			var css = new Mock<ICrossSection>();
			css.SetupGet(c => c.Bounds).Returns(new System.Windows.Rect(-0.05, -0.1, 0.1, 0.2));
			css.SetupGet(c => c.Components).Returns(components.Object);
			var lug = new Mock<IShearIron>();
			lug.SetupGet(l => l.CrossSection).Returns(css.Object);
			lug.SetupGet(l => l.Length).Returns(0.2);
			var grid = new Mock<IOpenAnchorGrid>();
			grid.SetupGet(g => g.LCS).Returns(new Matrix44 { Origin = new Point3D(x, y, 0) });
			grid.SetupGet(g => g.BasePlate).Returns(plate.Object);
			var block = new FakeConcreteBlock(3, 32e6) { Geometry = new Region3D(new PolyLine3D()) };

			calculator.Initialize(plate.Object, new KeyValuePair<int, string>(1, "LC1"), setup.Object, lug.Object,
				new Vector3D(10000, 0, 0), grid.Object, block, new Dictionary<ISegment3D, double>());
			calculator.ExecuteChecks();

			Assert.Equal(0.04, ctx.ShearLugProjectionArea, 9);
			Assert.Equal(0.85 * 0.6 * 32e6 * 0.04, ctx.Pbr, 3);
		}
	}
}
