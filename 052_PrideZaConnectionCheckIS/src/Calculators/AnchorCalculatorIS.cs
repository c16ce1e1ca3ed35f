/*
 * Runs the bearing check of one anchor bolt for one load case and writes every input and result
 * into the caller's ctx object. Initialize must run first: it copies connector properties, the
 * load case and the bearing force for each plate into ctx, keeps the plates and distance lists,
 * and reads GammaMb from the Indian steel setup. ExecuteChecks then finds the critical plate,
 * which has the lowest ratio of nominal bearing resistance to bearing force. It then sets the
 * unity check from that plate's force and design resistance.
 */
using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using SyneLin.ConnectionCalculator;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck;

namespace PrideZa.ConnectionCheckIS.Calculators
{
	public class AnchorCalculatorIS : IAnchorCalculator
	{
		private IConnector connector;
		private IList<IOpenConnectorGridPart> allConnectedPlates;
		private IList<double> edgeDistances;
		private IList<double> interDistances;

		/// <summary>
		/// Shared result object that every method fills; the caller reads results from it after
		/// ExecuteChecks.
		/// </summary>
		private AnchorCheckResDataExt ctx { get; set; }
		private IConnectionSetup connectionSetup;

		public AnchorCalculatorIS(AnchorCheckResDataExt ctx)
		{
			this.ctx = ctx;
		}

		public void Initialize(IConnector connector,
			IList<IOpenConnectorGridPart> allConnectedPlates,
			IList<double> edgeDistances,
			IList<double> interDistances,
			KeyValuePair<int, string> loadCase,
			BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes,
			IConnectionSetup connectionSetup)
		{
			// CodeType anchor = standard type [8]
			this.ctx.CodeType = CodeType.Standard;
			this.ctx.Anchor = true;
			this.ctx.Id = connector.UniqueId;
			this.ctx.Name = ConnectionBasicConstants.AnchorLabel + connector.UniqueId;
			this.ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
			this.ctx.LoadCaseId = loadCase.Key;
			this.ctx.LoadCase = loadCase.Value;

			this.ctx.NumberOfShearPlanes = anchorBoltInternalForcesShearPlanes.Count;
			this.ctx.ConnectorFu = connector.Properties.fu;
			this.ctx.ConnectorFy = connector.Properties.fy;
			this.ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
			this.ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
			this.ctx.ConnectorDiameter = connector.Properties.Diameter;
			this.ctx.BoreHoleDiameter = connector.Properties.BoreHole;
			// Calculated at CheckIS also for FEM
			this.ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(anchorBoltInternalForcesShearPlanes);
			this.connector = connector;
			this.allConnectedPlates = allConnectedPlates;
			this.edgeDistances = edgeDistances;
			this.interDistances = interDistances;
			this.connectionSetup = connectionSetup;
			GetFactors();
		}

		private void GetFactors()
		{
			// If the steel setup is not the Indian one, GammaMb_IS is not set here and ctx keeps
			// whatever value it already held.
			var steelSetupIND = connectionSetup.SteelSetup as GALVENO.Services.Setup.Steel.IND.ISteelSetupIND;
			if (steelSetupIND != null)
			{
				// [Setup - Design code - Steel and reinforcement - National annexes - Bolt - GammaMb]
				this.ctx.GammaMb_IS = steelSetupIND.Bolt_GammaMb;
			}
		}

		/// <summary>
		/// Execute checks
		/// </summary>
		public void ExecuteChecks()
		{
			// The order matters, because UnityCheckSBearing divides the BoltBearingForce and
			// BearingResistance that the bearing check stores.
			AnchorBearingResistanceCheck();
			UnityCheckSBearing();
		}

		/// <summary>
		/// Calculate and set bolt hole bearing resistance reduction factors
		/// </summary>
		private void GetBoltHoleBearingResistanceReductionFactor()
		{
			// Larger holes and short slots across the load share factor 0.7, and long slots get
			// 0.5. Any other hole type gets 1.0, which means no reduction.
			switch (UtilIS.GetBoltHoleSizeType(this.connector))
			{
				case BoltHoleType.Larger:
				case BoltHoleType.ShortSlottedPerpendicular:
					this.ctx.BoltHoleBearResRedFactor = 0.7;
					break;
				case BoltHoleType.Long:
					this.ctx.BoltHoleBearResRedFactor = 0.5;
					break;
				default:
					this.ctx.BoltHoleBearResRedFactor = 1.0;
					break;
			}
		}

		/// <summary>
		/// BearingResistanceCheck
		/// </summary>
		public void AnchorBearingResistanceCheck()
		{
			// The search starts from MaxValue so that the first plate with a finite ratio becomes
			// critical. A plate with zero force gives a ratio of +∞, which is never less, so it is
			// never chosen.
			var bolt_BtResDivBf = double.MaxValue;
			GetBoltHoleBearingResistanceReductionFactor();
			for (var i = 0; i < allConnectedPlates.Count; i++)
			{
				var fu = 0d;
				var material = allConnectedPlates[i].Plate.Material as GALVENO.StructModel.Libraries.Material.IMatSteel;
				if (material != null)
				{
					fu = material.fu;
				}

				// A missing distance entry becomes +∞, so its term drops out of the minimum below.
				var e1 = edgeDistances.GetListValueSafe(i, double.PositiveInfinity);
				var p1 = interDistances.GetListValueSafe(i, double.PositiveInfinity);

				// α = min [(e1)/(3·d0); (p1)/(3·d0)-0.25; (fub)/(fu); 1.0]
				var kb = new double[] { e1 / 3 / ctx.BoreHoleDiameter,
					(p1 / 3 / ctx.BoreHoleDiameter) - 0.25,
					ctx.ConnectorFu / fu, 1 }.Min();

				// Vnb = αb·k1·d·t·fu : [Není v TI] - EN 1993-1-8: §3.6.1 eq (3.4)
				var nominalBearingResistanceTemp = 2.5 * kb * ctx.ConnectorDiameter * allConnectedPlates[i].Plate.Thickness * fu;
				// BoltBearForces is indexed by plate position, so it needs an entry for each
				// connected plate.
				if (nominalBearingResistanceTemp / ctx.BoltBearForces[i] < bolt_BtResDivBf)
				{
					bolt_BtResDivBf = nominalBearingResistanceTemp / ctx.BoltBearForces[i];
					ctx.Vnpb_IS = nominalBearingResistanceTemp;
					// EN 1993-1-8: §3.6.1.6
					ctx.BearingResistance = nominalBearingResistanceTemp / ctx.GammaMb_IS * ctx.BoltHoleBearResRedFactor;
					ctx.BoltMinEdgeDist = e1;
					ctx.BoltMinInterDist = p1;
					ctx.kb_IS = kb;
					ctx.BoltBearingForce = ctx.BoltBearForces[i];
					ctx.CriticalPlateThickness = allConnectedPlates[i].Plate.Thickness;
					ctx.CriticalPlateBearingStrength = fu;
				}
			}
		}

		/// <summary>
		/// Calculate unity check results
		/// </summary>
		public void UnityCheckSBearing()
		{
			// This uses only the critical plate's values. If no plate was chosen, the fields keep
			// their earlier values in ctx.
			ctx.UnityCheckBearing = ctx.BoltBearingForce / ctx.BearingResistance;
		}
	}
}
