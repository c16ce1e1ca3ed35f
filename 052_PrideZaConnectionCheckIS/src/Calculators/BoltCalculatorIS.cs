using System;
using System.Linq;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using GALVENO.Services.Setup.Steel.IND;
using SyneLin.ConnectionCalculator;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionCheckIS.Calculators
{
	/// <summary>
	/// Tension, shear, bearing and interaction checks for one bolt and one load case; results go
	/// into ctx.
	/// </summary>
	public class BoltCalculatorIS
	{
		private readonly BoltCheckResDataExt ctx;
		private readonly IConnectionSetup connectionSetup;
		private IConnector Connector { get; set; }
		private IList<IOpenConnectorGridPart> AllConnectedPlates { get; set; }
		private IList<double> EdgeDistances { get; set; }
		private IList<double> InterDistances { get; set; }
		private IList<int> FillerPlatesIDs { get; set; }

		public BoltCalculatorIS(BoltCheckResDataExt ctx, IConnectionSetup connectionSetup)
		{
			this.ctx = ctx;
			this.connectionSetup = connectionSetup;
		}

		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="connector"></param>
		/// <param name="allConnectedPlates"></param>
		/// <param name="loadCase"></param>
		/// <param name="boltInternalForcesShearPlanes"></param>
		/// <param name="boltLCS"></param>
		/// <param name="connectorGrid"></param>
		/// <param name="gripLength"></param>
		/// <param name="edgeDistances"></param>
		/// <param name="interDistances"></param>
		/// <param name="connectorData"></param>
		public void Initialize(IConnector connector,
			IList<IOpenConnectorGridPart> allConnectedPlates,
			KeyValuePair<int, string> loadCase,
			BoltInternalForcesShearPlanes boltInternalForcesShearPlanes,
			IMatrix44 boltLCS,
			IOpenConnectorGrid connectorGrid,
			double gripLength,
			IList<double> edgeDistances,
			IList<double> interDistances,
			IConnectorData connectorData)

		{
			// Store object references 
			Connector = connector;
			AllConnectedPlates = allConnectedPlates;
			EdgeDistances = edgeDistances;
			InterDistances = interDistances;
			FillerPlatesIDs = connectorData.FillerPlates;

			// Initialize bolt specific data members
			ctx.Id = connector.UniqueId;
			ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
			ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
			ctx.LoadCaseId = loadCase.Key;
			ctx.LoadCase = loadCase.Value;
			ctx.ConnectorDiameter = connector.Properties.Diameter;
			ctx.BoreHoleDiameter = connector.Properties.BoreHole;
			ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
			ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
			ctx.ConnectorFy = connector.Properties.fy;
			ctx.ConnectorFu = connector.Properties.fu;

			ctx.ConnectorGripLength = gripLength;
			// Tension is taken from the first shear plane only; with no planes, FirstOrDefault
			// yields the default entry.
			ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;

			//Calculated at CheckIS also for FEM
			ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
			ctx.ShearForcesInShearPlanes = CalculatorUtil.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);

			// The governing shear is the largest over all shear planes.
			ctx.BoltShearForce = ctx.BoltShearForces.Max();
			ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(boltInternalForcesShearPlanes);

			ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
			ctx.ShearPlaneThread = connectorGrid.ShearPlaneThread;
			ctx.IsBoltInBending = CalculatorUtil.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);
			// Must come after the ctx fields are filled, but before ExecuteChecks, which divides
			// by the gamma factors.
			GetFactors();
		}

		/// <summary>
		/// Execute checks
		/// </summary>
		public void ExecuteChecks()
		{			
			// Order matters: the unity checks read resistances, the interaction reads
			// UnityCheckShearMax, and the status reads MaxUnityCheck.
			BoltTensionResistanceCheck();
			
			BoltShearResistanceCheck();
			
			BoltBearingResistanceCheck();
			
			UnityCheckTensionExt();
			
			UnityCheckShearExt();
			
			InteractionTensionShearExt();
			
			MaxUnityCheckExt();
			
			CheckStatusExt();
		}

		private void GetFactors()
		{
			var steelSetupIND = connectionSetup.SteelSetup as ISteelSetupIND;
			// Setup data has to exist
			if (steelSetupIND != null)
			{
				// Bolt_GammaMb [Setup - Design code - Steel and reinforcement - National annexes - Bolt - GammaMb],
				// GammaM0 [Setup - Design code - Steel and reinforcement - National annexes - Connection, joint - GammaM0]
				ctx.GammaMb_IS = steelSetupIND.Bolt_GammaMb;
				ctx.GammaM0_IS = steelSetupIND.GammaM0;
			}
		}

		/// <summary>
		/// EN 1993-1-8: §3.6.1.2 (9)
		/// </summary>
		/// <returns></returns>
		private bool ImplementGripLengthReduction()
		{
			// Reset to NaN so a value from an earlier call never carries over when no reduction
			// applies.
			ctx.BetaLg_IS = double.NaN;
			// EN 1993-1-8: §3.6.1.2 (9)
			if (!double.IsNaN(ctx.ConnectorGripLength) && ctx.ConnectorGripLength > (5 * ctx.ConnectorDiameter))
			{
				// (βLg) = 8/(3 + L_g/d)
				ctx.BetaLg_IS = 8 / (3 + ctx.ConnectorGripLength / ctx.ConnectorDiameter);
				// Example: grip 100 and d 16 give 8 / (3 + 6.25) ≈ 0.865.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Return true in case of any packing plates
		/// </summary>
		/// <returns></returns>
		private bool GetPackingPlateThickness()
		{
			// Packing plates are the connected plates whose id appears in FillerPlatesIDs.
			var packingPlates = this.AllConnectedPlates.ToList().FindAll(p => FillerPlatesIDs.Contains(p.Plate.UniqueId));

			if (packingPlates != null && packingPlates.Count > 0)
			{
				ctx.FillerPlatesPackTh = packingPlates.Sum(p => p.Plate.Thickness);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Calculate packaging plate reduction for double slip plane.
		/// Returns true in case of packing plates thickness > 6 [mm]
		/// </summary>
		/// <returns></returns>
		private bool ImplementPlatePackagingReduction()
		{
			ctx.BetaPacking = double.NaN;
			// The limit 0.006 assumes thicknesses are stored in metres.
			if (GetPackingPlateThickness() &&
				ctx.FillerPlatesPackTh > 0.006)
			{
				// (βpacking) = 1 – 0.0125·t_pack, with t_pack in mm
				ctx.BetaPacking = 1 - 0.0125 * ctx.FillerPlatesPackTh * 1000;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Calculate and set bolt hole bearing resistance reduction factors
		/// </summary>
		private void GetBoltHoleBearingResistanceReductionFactor()
		{
			switch (UtilIS.GetBoltHoleSizeType(Connector))
			{
				case BoltHoleType.Larger:
				case BoltHoleType.ShortSlottedPerpendicular:
					ctx.BoltHoleBearResRedFactor = 0.7;
					break;
				case BoltHoleType.Long:
					ctx.BoltHoleBearResRedFactor = 0.5;
					break;
				default:
					ctx.BoltHoleBearResRedFactor = 1.0;
					break;
			}
		}

		/// <summary>
		/// Calculate design tension resistance and set result
		/// </summary>
		private void BoltTensionResistanceCheck()
		{
			// The second term is fy·Ag·γmb/γm0, so dividing by γmb below leaves fy·Ag/γm0.
			ctx.Tnb_IS = Math.Min(0.9 * ctx.ConnectorFu * ctx.ConnectorTensileArea, (ctx.ConnectorFy * ctx.ConnectorGrossArea * ctx.GammaMb_IS / ctx.GammaM0_IS));
			ctx.BoltTensionResistance = ctx.Tnb_IS / ctx.GammaMb_IS;
		}

		/// <summary>
		/// Calculate design shear resistance and set result
		/// </summary>
		private void BoltShearResistanceCheck()
		{
			// s vnosenym zavitem je plocha A0 na smykovou rovinu, jinak je A
			double area = ctx.ShearPlaneThread ? ctx.ConnectorTensileArea : ctx.ConnectorGrossArea;

			// Vn_s_b = fub*As/sqrt(3) for shear plane there is used gross area
			// EN 1993-1-8: §3.6.1.2 eq (3.4)
			ctx.Vnsb_IS = ctx.ConnectorFu * area / Math.Sqrt(3);

			// EN 1993-1-8: §3.6.1.2 (7)
			ctx.BoltShearResistance = ctx.Vnsb_IS / ctx.GammaMb_IS;


			//Grip length reduction, EN 1993-1-8: §3.6.1.2 (9)
			if (ImplementGripLengthReduction())
			{
				// Both reductions multiply the already factored resistance, so they combine
				// multiplicatively.
				ctx.BoltShearResistance *= ctx.BetaLg_IS;
			}

			//Packing Plates, EN 1993-1-8: §3.6.1.2 (10)
			if (ImplementPlatePackagingReduction())
			{
				ctx.BoltShearResistance *= ctx.BetaPacking;
			}
		}

		/// <summary>
		/// Calculate design bearing resistance and set result
		/// </summary>
		private void BoltBearingResistanceCheck()
		{
			var bolt_BtResDivBf = double.MaxValue;
			GetBoltHoleBearingResistanceReductionFactor();

			// Shared with the local function below, which reads the value assigned in the current
			// loop pass.
			double nominalBearingResistanceTemp;

			double CalculateDesignBearingStrength()
			{
				return (nominalBearingResistanceTemp / ctx.GammaMb_IS) * ctx.BoltHoleBearResRedFactor;
			}

			for (var i = 0; i < AllConnectedPlates.Count; i++)
			{
				var plate = AllConnectedPlates[i].Plate;

				var fuPlate = 0d;
				if (plate.Material is GALVENO.StructModel.Libraries.Material.IMatSteel material)
				{
					fuPlate = material.fu;
				}

				var e1 = EdgeDistances.GetListValueSafe(i, double.PositiveInfinity);
				var p1 = InterDistances.GetListValueSafe(i, double.PositiveInfinity);

				// α = min [(e1)/(3·d0); (p1)/(3·d0)-0.25; (fub)/(fu); 1.0]
				var kb = new double[] { e1 / 3 / ctx.BoreHoleDiameter,
					(p1 / 3 / ctx.BoreHoleDiameter) - 0.25,
					ctx.ConnectorFu / fuPlate, 1 }.Min();


				// Vnb = αb·k1·d·t·fu
				// EN 1993-1–8: §3.6.1 eq (3.4)
				nominalBearingResistanceTemp = 2.5 * kb * ctx.ConnectorDiameter * plate.Thickness * fuPlate;
				// Add throws if two connected plates share a UniqueId.
				ctx.BoltBearingResistancesByPlateID.Add(plate.UniqueId, CalculateDesignBearingStrength());

				// Keeps the plate with the lowest resistance-to-force ratio as the governing one.
				if (nominalBearingResistanceTemp / ctx.BoltBearForces[i] < bolt_BtResDivBf)
				{
					bolt_BtResDivBf = nominalBearingResistanceTemp / ctx.BoltBearForces[i];
					ctx.Vnpb_IS = nominalBearingResistanceTemp;
					ctx.BoltBearingResistance = CalculateDesignBearingStrength();
					ctx.BoltMinEdgeDist = e1;
					ctx.BoltMinInterDist = p1;
					ctx.kb_IS = kb;
					ctx.BoltBearingForce = ctx.BoltBearForces[i];
					ctx.CriticalPlateThickness = plate.Thickness;
					ctx.CriticalPlateBearingStrength = fuPlate;
				}
			}
		}

		/// <summary>
		/// UnityCheckTensionExt
		/// </summary>
		private void UnityCheckTensionExt()
		{
			ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
		}

		/// <summary>
		/// UnityCheckShearExt
		/// </summary>
		private void UnityCheckShearExt()
		{
			ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
			ctx.UnityCheckBearing = ctx.BoltBearingForce / ctx.BoltBearingResistance;
			// Shear and bearing are merged here, so the interaction below uses the larger of the
			// two.
			ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShear, ctx.UnityCheckBearing);
		}

		/// <summary>
		/// InteractionTensionShearExt
		/// </summary>
		private void InteractionTensionShearExt()
		{
			// Sum of the squared shear and tension ratios; for example 0.6 and 0.8 give 0.36 +
			// 0.64 = 1.0.
			ctx.InteractionTensionShear =
				Math.Pow(ctx.UnityCheckShearMax, 2) + Math.Pow(ctx.BoltTensionForce / ctx.BoltTensionResistance, 2);
		}

		/// <summary>
		/// MaxUnityCheckExt
		/// </summary>
		private void MaxUnityCheckExt()
		{
			ctx.MaxUnityCheck = new double[] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear }.Max();
		}

		/// <summary>
		/// CheckStatusExt
		/// </summary>
		private void CheckStatusExt()
		{
			// Strictly less than 1, so a ratio of exactly 1.0 fails here, while the concrete block
			// check passes at 1.0.
			ctx.CheckStatus = ctx.MaxUnityCheck < 1;
		}
	}
}
