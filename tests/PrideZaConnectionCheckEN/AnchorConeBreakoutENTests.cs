using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.ECEN;
using GALVENO.StructModel.Libraries.Material;
using Moq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using PrideZa.ConnectionCheckEN.Calculators.Anchors;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.PrideZaConnectionCheckEN
{
	public class AnchorConeBreakoutENTests
	{
		// One straight anchor (d = 16 mm, A_s = 157 mm2, f_u = 400 MPa, f_y = 240 MPa, 0.2 m long)
		// at (x, y) of a 1 m x 1 m block of cracked C25 concrete, 10 kN of tension;
		// gamma_c = 1.5, gamma_inst = 1.2. The cone areas come from 047's wrapper, as
		// CheckCalculatorEN gets them.
		private static AnchorCheckResDataExt Check(double x, double y)
		{
			var outline = new PolyLine3D();
			var corners = new[] { new Point3D(0, 0, 0), new Point3D(1, 0, 0), new Point3D(1, 1, 0), new Point3D(0, 1, 0) };
			for (int i = 0; i < 4; i++)
			{
				outline.Add(new LineSegment3D(corners[i], corners[(i + 1) % 4]));
			}

			var concrete = new Mock<IMatConcrete>();
			concrete.SetupGet(c => c.Fc).Returns(25e6);
			var block = new Mock<IConcreteBlock>();
			block.SetupGet(b => b.Geometry).Returns(new Region3D(outline));
			block.SetupGet(b => b.LCS).Returns(new Matrix44());
			block.SetupGet(b => b.UniqueId).Returns(1);
			block.SetupGet(b => b.Material).Returns(concrete.Object);
			var plate = new Mock<IOpenPlate>();
			plate.SetupGet(p => p.UniqueId).Returns(2);
			plate.SetupGet(p => p.Thickness).Returns(0.02);
			var properties = new Mock<IConnectorProperties>();
			properties.SetupGet(p => p.Diameter).Returns(0.016);
			properties.SetupGet(p => p.ConnectorTensileArea).Returns(157e-6);
			properties.SetupGet(p => p.ConnectorGrossArea).Returns(201e-6);
			properties.SetupGet(p => p.fu).Returns(400e6);
			properties.SetupGet(p => p.fy).Returns(240e6);
			properties.SetupGet(p => p.E).Returns(210e9);
			var anchor = new Mock<IConnector>();
			anchor.SetupGet(a => a.UniqueId).Returns(10);
			anchor.SetupGet(a => a.PositionInGrid).Returns(new System.Windows.Point(x, y));
			anchor.SetupGet(a => a.Length).Returns(0.2);
			anchor.SetupGet(a => a.Properties).Returns(properties.Object);
			var planes = new BoltInternalForcesShearPlanes { new InternalForce(10000, 0, 0, 0, 0, 0) };
			var forces = new BoltInternalForces();
			forces.BoltsForces[10] = planes;

			IOpenAnchorGrid Grid(IList<IConnector> fasteners)
			{
				var grid = new Mock<IOpenAnchorGrid>();
				grid.SetupGet(g => g.Id).Returns(1);
				grid.SetupGet(g => g.LCS).Returns(new Matrix44());
				grid.SetupGet(g => g.ConcreteBlock).Returns(block.Object);
				grid.SetupGet(g => g.BasePlate).Returns(plate.Object);
				grid.SetupGet(g => g.Fasteners).Returns(fasteners);
				grid.SetupGet(g => g.FastenerProperties).Returns(properties.Object);
				grid.SetupGet(g => g.ConnectedParts).Returns(new List<IOpenConnectorGridPart>());
				grid.SetupGet(g => g.AnchorTypeData).Returns(AnchorType.Straight);
				grid.Setup(g => g.CloneOpenAnchorGrid()).Returns(() => Grid(new List<IConnector>(fasteners)));
				return grid.Object;
			}

			var anchorGrid = Grid(new List<IConnector> { anchor.Object });
			var loadData = new ConnectorLoadData
			{
				LoadCases = new Dictionary<int, string> { { 1, "LC1" } },
				BoltInternalForcesLoadCases = new Dictionary<int, BoltInternalForces> { { 1, forces } },
			};
			var lcs = new Dictionary<int, IMatrix44> { { 10, new Matrix44() } };
			var wrapper = new ConeBreakoutAreasCalculatorWrapper(new List<IOpenAnchorGrid> { anchorGrid }, loadData, lcs, CodeType.EN);
			wrapper.ExecuteCalculations();

			var steel = new Mock<ISteelSetupECEN>();
			steel.SetupGet(s => s.GammaM2).Returns(1.25);
			var setup = new Mock<IConnectionSetup>();
			setup.SetupGet(s => s.SteelSetup).Returns(steel.As<GALVENO.DataModel.IModelItem>().Object);
			setup.SetupGet(s => s.GammaC).Returns(1.5);
			setup.SetupGet(s => s.GammaInst).Returns(1.2);
			setup.SetupGet(s => s.CrackedConcrete).Returns(true);
			setup.SetupGet(s => s.DecreasingFtrd).Returns(1.0);

			var result = new AnchorCheckResDataExt();
			var calculator = new AnchorCalculatorEN(result);
			calculator.Initialize(anchor.Object, anchorGrid, new List<IOpenConnectorGridPart>(), new List<BearingGeometryDataEN>(),
				new KeyValuePair<int, string>(1, "LC1"), planes, new InternalForce(10000, 0, 0, 0, 0, 0),
				wrapper.GetAnchorGeometryData(anchor.Object, 1), setup.Object, true, new ConcreteBlockStressData(), lcs,
				new Mock<IConcreteBlockAnchorsGeometryCalculator>().Object, new Mock<IAnchorsInteractionBetweenBasePlates>().Object);
			calculator.BoltTensionResistanceCheck();
			calculator.ConeTensionBreakoutResistanceCheck();
			return result;
		}

		[Theory]
		// in the middle: the full cone, A_c,N = A0_c,N = (3 h_ef)^2, psi_s,N = 1
		[InlineData(0.5, 0.5, 0.36, 1.0)]
		// 0.15 m from an edge (c < 1.5 h_ef): A_c,N = (0.15 + 0.3) * 0.6, psi_s,N = 0.7 + 0.3 c / 1.5 h_ef
		[InlineData(0.15, 0.5, 0.27, 0.85)]
		public void Cone_breakout_of_an_anchor_follows_EN_1992_4_7_2_1_4(double x, double y, double acn, double psiS)
		{
			var result = Check(x, y);

			// N0_Rk,c = k1 sqrt(f_ck) h_ef^1.5 (k1 = 7.7 cracked, MPa and mm) = 108.9 kN
			double n0 = 7.7 * 5.0 * System.Math.Pow(200, 1.5);
			Assert.Equal(0.2, result.Heff, 9);
			Assert.Equal(n0, result.Nrkc0, 3);
			Assert.Equal(acn, result.Acn, 9);
			Assert.Equal(psiS, result.PsiSn, 9);
			// N_Rd,c = N0_Rk,c A_c,N / A0_c,N psi_s,N psi_re,N psi_ec,N / (gamma_c gamma_inst)
			double resistance = n0 * acn / 0.36 * psiS / 1.8;
			Assert.Equal(resistance, result.ConeBreakoutResistance, 3);
			Assert.Equal(10000 / resistance, result.UnityCheckConeTensionRes, 9);
			// steel: N_Rk,s = A_s f_u, gamma_Ms = max(1.4, 1.2 f_u / f_y) = 2.0 (table 4.1)
			Assert.Equal(157e-6 * 400e6 / 2.0, result.BoltTensionResistance, 3);
		}
	}
}
