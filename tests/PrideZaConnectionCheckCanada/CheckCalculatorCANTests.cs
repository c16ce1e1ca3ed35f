using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using GALVENO.Geometry3D;
using Moq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheckCanada;
using PrideZa.ConnectionCheckCanada.Calculators;
using SyneLin.Connections.Model;
using Tests.ConnectionCheckCodePacks;
using Xunit;

namespace Tests.PrideZaConnectionCheckCanada
{
	public class CheckCalculatorCANTests
	{
		// CSA A23.3, 10.8.1: 0.85 phi_c f'c sqrt(A2 / A1), at most 1.7 phi_c f'c; phi_c = 0.65.
		[Fact]
		public void Concrete_block_bearing_keeps_the_worst_load_case()
		{
			var block = new FakeConcreteBlock(4, 30e6);
			var grid = new Mock<IOpenAnchorGrid>();
			grid.SetupGet(g => g.ConcreteBlock).Returns(block);
			var connectorData = new ConnectorData { AnchorGrids = new[] { grid.Object } };
			ConcreteBlocksStressData Stress(double n) => new ConcreteBlocksStressData
			{
				{ 4, new ConcreteBlockStressData { NormalForceResultant = n, StressArea = 0.06, SupportingArea = 0.135 } },
				{ 9, new ConcreteBlockStressData { NormalForceResultant = 5e6, StressArea = 0.01, SupportingArea = 0.01 } }, // no such block
			};
			var loadData = new ConnectorLoadData
			{
				LoadCases = new Dictionary<int, string> { { 1, "LC1" }, { 2, "LC2" }, { 3, "LC3" } },
				ConcreteBlocksStressDataLoadCases = new Dictionary<int, ConcreteBlocksStressData> { { 1, Stress(300e3) }, { 2, Stress(900e3) }, { 3, Stress(600e3) } },
			};

			IDictionary<int, IBaseCheckResData> results = new CheckCalculatorCAN(null).CheckConcreteBlocks(connectorData, loadData, null, null);

			var result = Assert.IsType<ConcreteBlockCheckResDataExt>(Assert.Single(results).Value);
			Assert.Equal(4, result.Id);
			// sqrt(0.135 / 0.06) = 1.5: 0.85 * 0.65 * 30 MPa * 1.5 = 24.8625 MPa (under 33.15 MPa)
			Assert.Equal(24.8625e6, result.Fck, 0);
			// LC2 governs: 900 kN / 0.06 m2 = 15 MPa
			Assert.Equal(2, result.LoadCaseId);
			Assert.Equal(15e6 / 24.8625e6, result.MaxUnityCheck, 9);
			Assert.True(result.CheckStatus);
		}

		// Friction resistance 0.45 * N * 0.65: with no compression and no shear there is nothing to resist.
		[Fact]
		public void Base_plate_friction_without_compression_and_without_shear_passes()
		{
			var plate = new Mock<IOpenPlate>();
			plate.SetupGet(p => p.Name).Returns("BP1");
			var setup = new Mock<IConnectionSetup>();
			setup.SetupGet(s => s.FrictionCoefficient).Returns(0.45);
			var result = new BasePlateShearCheckResDataExt();

			var calculator = new BasePlateShearCalculatorCAN(result);
			calculator.Initialize(plate.Object, new ConcreteBlockStressData { NormalForceResultant = 0 }, new Vector3D(0, 0, 0), setup.Object, false, new KeyValuePair<int, string>(1, "LC1"));
			calculator.ExecuteChecks();

			Assert.Equal(0, result.Vr);
			Assert.Equal(0, result.MaxUnityCheck);
			Assert.True(result.CheckStatus);
		}
	}
}
