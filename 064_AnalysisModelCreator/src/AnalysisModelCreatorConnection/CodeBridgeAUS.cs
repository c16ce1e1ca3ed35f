/*
 * Supplies the values the connection analysis asks an ICodeBridge for under the Australian rules.
 * It uses single capacity factors from the AUS steel setup (Bolt_Fib, Weld_Fiw, Structural_Fi),
 * with no LRFD/ASD split. Preloaded bolt tension flows from BoltTensionResistance through
 * BoltPreloadForce, which multiplies a tabulated or area-based minimum pretension by a hole-size
 * factor. Anchor tension picks its capacity factor from the connection setup's calculation option
 * and then multiplies by tensile area and fu. UpdateFrictionData is the one member here that
 * writes into its argument, filling in the bushing's friction limit and slip values.
 */
using AnalysisModel;
using GALVENO.Services.Setup.Steel.AUS;
using ConModeler;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes.Data;
using MathNet.Numerics;
using System;
using System.Linq;
using IConnectionSetup = ConModeler.ConnectionPlugIn.IConnectionSetup;
using AnalysisModelCreatorConnection.GenericCalculators;

namespace AnalysisModelCreatorConnection
{
	public class CodeBridgeAUS : ICodeBridge
	{
		private readonly IConnectionSetup connectionSetup;
		private readonly ISteelSetupAUS steelSetup;

		public CodeBridgeAUS(IConnectionSetup connectionSetup)
		{
			this.connectionSetup = connectionSetup;
			// The steel setup must be the AUS variant or construction throws ArgumentException.
			this.steelSetup = connectionSetup.SteelSetup as ISteelSetupAUS ?? throw new ArgumentException("Casting of SteelSetup to the AUS code failed");
		}

		public double ConcreteFc(GALVENO.StructModel.Libraries.Material.IMatConcrete matConcrete)
		{
			if (matConcrete == null)
			{
				return 0.0;
			}

			return matConcrete.Fc;
		}

		public double BoltShearResistance(bool shearPlaneThread, BoltData boltData)
		{
			double boltUltimateStrength = boltData.Fub;
			double boltShearArea = boltData.GrossArea;
			// When threads cross the shear plane, the shear area comes from a quadratic in the
			// tension area expressed in mm², converted back to m². Example: 245 mm² gives about
			// 224.7 mm².
			if (shearPlaneThread)
			{
				// if the plane includes thread, it is computed like in the code
				boltShearArea = (1.63e-5 * Math.Pow(boltData.TensionArea * 1e6, 2) + 0.91682 * boltData.TensionArea * 1e6 - 0.85375) / 1e6;
			}

			// Filler-plate reduction for the plates on this bolt's connector; the connector's
			// UniqueId must be a key of AllConnectedPlatesConnector.
			double dfr = GenericCalculatorAUS.BoltShearFillersReductionFactorAUS(boltData.AllConnectedPlatesConnector[boltData.Connector.UniqueId], boltData.FillerPlatesIDs);

			double resBoltShear = 0.62 * steelSetup.Bolt_Fib * dfr * boltUltimateStrength * boltShearArea;

			return resBoltShear;
		}

		public double BoltBearingResistance(BoltData boltData, double plateFu, double plateThickness, GALVENO.StructModel.Libraries.Material.IMatSteel plateMaterial)
		{
			// No capacity factor is applied. Example: d 20 mm, t 10 mm, fu 400 MPa gives 3.2 ×
			// 0.02 × 0.01 × 400e6 = 256 kN.
			return 3.2 * boltData.Diameter * plateThickness * plateFu;
		}

		public double GetInteractionCoeff()
		{
			return 1.0;
		}

		public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
		{
			double minimumPreloading = GetMinimumPreBoltTension(boltData);
			double factorForHoleTypes = GetFactorForDifferentHoleTypes(boltData);
			// frictionCoeff is not read. Example: an M20 bolt with Fub under 1040 MPa in a
			// moderately enlarged hole gives 145 kN × 0.85 = 123.25 kN.
			return factorForHoleTypes * minimumPreloading;
		}

		/// <summary>
		/// Gets the factor for the oversizes holes and short slotted holes as per AS4100 clause 15.4.1.7
		/// </summary>
		/// <returns></returns>
		public static double GetFactorForDifferentHoleTypes(BoltData boltData)
		{
			double holeSize = boltData.BoreHole;
			double boltDiameter = boltData.Diameter;
			double sizeFactor = boltData.SizeFactor;

			if (sizeFactor <= 1.0) // i.e. there is no large hole
			{
				return 1.0; // no pretension reduction required
			}

			// The enlarged hole size is compared with the larger of 1.33d and d + 10 mm. Example:
			// d 20 mm, bore 22 mm, size factor 1.2 gives 26.4 mm against max(26.6, 30) = 30 mm, so
			// 0.85; above the limit the factor is 0.7.
			bool xslottedHole1 = sizeFactor * holeSize <= Math.Max(1.33 * boltDiameter, boltDiameter + 0.01);
			if (xslottedHole1)
			{
				return 0.85;
			}

			return 0.7;
		}

		// Clause 15.4.1.6, Pretension
		protected double GetMinimumPreBoltTension(BoltData boltData)
		{
			// Bolts with Fub of at least 1040 MPa use the higher set of values. The switch matches
			// the diameter in metres exactly, and any other value falls to the area-based default;
			// e.g. a 303 mm² tension area below 1040 MPa gives 303e-6 × 600e6 = 181.8 kN.
			if (boltData.Fub >= 1040e6) //AS 1252 bolts
			{
				// preloading limits for M16, M20, M24, M30 and M36 as tabulated in clause defined in AS4100 clause 15.4.1.6 
				switch (boltData.Diameter)
				{
					case 0.016: return 130e3;
					case 0.020: return 205e3;
					case 0.024: return 295e3;
					case 0.030: return 465e3;
					case 0.036: return 680e3;
					default: return boltData.TensionArea * 830e6; // calculation for different bolt sizes
				}
			}
			else
			{
				// preloading limits for M16, M20, M24, M30 and M36 as tabulated in clause defined in AS4100 clause 15.4.1.6 
				switch (boltData.Diameter)
				{
					case 0.016: return 95e3;
					case 0.020: return 145e3;
					case 0.024: return 210e3;
					case 0.030: return 335e3;
					case 0.036: return 490e3;
					default: return boltData.TensionArea * 600e6; // calculation for different bolt sizes
				}
			}
		}

		public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
		{
			return 1.0;
		}


		public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
		{
			return factorPreloadBolt;
		}


		public double BoltTensionResistance(BoltData boltData)
		{
			// Preloaded bolts are checked first, so a preloaded anchor takes this path; its
			// resistance is the bolt's preload factor times BoltPreloadForce.
			if (boltData.IsPreloadedBolt)
			{
				return boltData.FactorPreloadedBolt * BoltPreloadForce(boltData, 1.0);
			}

			if (boltData.IsAnchor)
			{
				double anchorUltimateStrength = boltData.Fub;
				double anchorYieldStrength = boltData.Fyb;
				// The setup's anchor option decides the factor: Fracture uses the
				// yield-to-ultimate ratio, Tensile uses Bolt_Fib.
				double factor = GetFactorForAnchorTensileResistance(connectionSetup.AnchorTensileCalculationAUS, steelSetup, anchorYieldStrength, anchorUltimateStrength);

				return GetAnchorTensileResistance(factor, boltData.TensionArea, anchorUltimateStrength);
			}

			// AS 4100 cl. 7.3.4.3
			// resistance = factor Asf fu (f)
			return steelSetup.Bolt_Fib * boltData.Fub * boltData.TensionArea;
		}

		public static double GetAnchorTensileResistance(double phi, double anchorTensileArea, double anchorUltimateStrength)
		{
			// AS 5216 (8.2.7)
			return phi * anchorTensileArea * anchorUltimateStrength;
		}


		/// <summary>
		/// Gets the capacity factor (phi) for anchor tensile failure.
		/// </summary>
		/// <param name="anchorYieldStrength">The yield strength of the tension anchor.</param>
		/// <param name="anchorUltimateStrength">The ultimate strength of the tension anchor.</param>
		/// <returns></returns>
		/// AS 5216 (8.2.2.1 a)
		public static double GetCapacityFactorForAnchorTensionFailure(double anchorYieldStrength, double anchorUltimateStrength)
		{
			// Example: fy 640 MPa, fu 800 MPa gives min(0.667, 0.714) = 0.667; the 1/1.4 cap takes
			// over once fy/fu exceeds about 0.857.
			return Math.Min(5 * anchorYieldStrength / (6 * anchorUltimateStrength), 1.0 / 1.4);
		}

		public static double GetFactorForAnchorTensileResistance(AnchorTensileCalculationAUS anchorTensileCalculation, ISteelSetupAUS steelSetup, double anchorYieldStrength, double anchorUltimateStrength)
		{
			if (anchorTensileCalculation == AnchorTensileCalculationAUS.Fracture)
			{
				return GetCapacityFactorForAnchorTensionFailure(anchorYieldStrength, anchorUltimateStrength);
			}

			// AS 5216 (8.2.7)
			if (anchorTensileCalculation == AnchorTensileCalculationAUS.Tensile)
			{
				return steelSetup.Bolt_Fib;
			}

			// Any option other than Fracture or Tensile throws.
			throw new NotImplementedException("CodeBridgeAUS - not implemented case in GetFactorForAnchorTensileResistance");
		}

		public void GetFrictionFactors(out double alpha, out double gamma)
		{
			alpha = 1.0;
			gamma = 1.0;
		}
				
		public double HorizontalTyingCoeffMu()
		{
			return 1.0;
		}
		public double CapacityCoefficient(GALVENO.StructModel.Libraries.Material.IMaterial mat, bool appOver, DissipativeZoneSetting dz)
		{
			double aaValue = 1.0;

			// Note: mat can be null
			if(appOver)
			{
				// The type pattern also fails for null, leaving 1.0. Example: PhiOMFy 1.2 gives
				// 0.9 × 1.2 = 1.08, while PhiOMFy below 1.0 or appOver false keeps 1.0.
				if (mat is GALVENO.StructModel.Libraries.Material.AUS.IMatSteelAUS material)
				{
					if (material.PhiOMFy >= 1.0)
					{
						aaValue = 0.9 * material.PhiOMFy;
					}
				}
			}

			return aaValue;
		}

		public double HssFyReduction(GALVENO.StructModel.Libraries.Material.IMatSteel mat, double thick) // C1Hss in AS4100
		{
			// Cross-section capacities (AS4100)
			// Compression and combined actions
			// C1hss shell buckling factor is provided in clause 8.4.3.4.2
			double fyval = mat.GetFy(thick);
			// Same steps as the AISC and CAN bridges, but the first threshold is 355 MPa instead
			// of 360 MPa; thresholds are inclusive.
			if (fyval <= 355e6)
			{
				return 1.0;
			}
			if (fyval <= 460e6)
			{
				return 0.9;
			}
			if (fyval <= 550e6)
			{
				return 0.86;
			}
			return 0.8;
		}

		public double SeismicHardening(GALVENO.StructModel.Libraries.Material.IMaterial mat, double defValue, bool useCalcValue)
		{
			// Returns defValue whatever the material and useCalcValue.
			return defValue;
		}

		public double WeldSigmaLimit(IWeldData weldData)
		{
			// Example: Fuw 490 MPa with Weld_Fiw 0.8 gives 0.6 × 490 × 0.8 = 235.2 MPa.
			return 0.6 * weldData.Fuw * steelSetup.Weld_Fiw;
		}

		public double HardeningCoefficient(double defValue)
		{
			return 0.97;
		}

		public double WeldClwFactor()
		{
			return 1.0;
		}
		public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
		{
			// Same rule as the other bridges: the ultimate strength ratio scaled by the constant
			// for non-PJP welds, otherwise a flat 1.6.
			if (connectionSetup.BaseMetalCapacity)
			{
				double hardeningCoeff = (weld.WeldType.IsPJP()) ? 1.0 : 1.4144271570014144;
				return hardeningCoeff * (steelFu / weldFu);
			}
			else
			{
				return 1.6;
			}
		}
		public GALVENO.StructModel.Libraries.Material.IMaterial GetCriticalMaterial(IWeld wld)
		{
			return wld.Material;
		}
		public double MrdAnchor(double fy, double d)
		{
			double wz = Math.Pow(d, 3) / 6.0;

			// Structural_Fi × fy × d³/6; the factor method reads neither the null material nor the
			// NaN thickness.
			return GetMaterialSafetyFactorForYieldStrength(null, double.NaN) * fy * wz;
		}
		public int Wtype(IWeld weld)
		{
			// Type 3 for every weld, while the AISC and CAN bridges choose by weld kind.
			return 3;
		}

		public double WtypeC1(IWeldData weldData)
		{
			return 1.0;
		}

		public double WtypeC2(IWeldData weldData)
		{
			return 1.0;
		}

		public int Mtype()
		{
			return 2;
		}

		public double SizeFactorCoeff(double sizeFactor)
		{
			// no reduction
			return 1.0;
		}

		public double GetDesignYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness)
		{
			if (material == null)
			{
				throw new InvalidParameterException();
			}

			return material.GetFy(plateThickness) * GetMaterialSafetyFactorForYieldStrength(material, plateThickness);

		}

		public double GetMaterialSafetyFactorForYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness) {
			// Parameters are not read; the factor is Structural_Fi for every material and
			// thickness.
			return steelSetup.Structural_Fi;
		}

		public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
		{
			pbush.Mmm = 1.01;
			pbush.Mtype = 3;
			pbush.Fric = false;
			// FLS must be set before Uls, which is derived from it. Example: Fpre 100 kN and Mu
			// 0.35 give FLS 34.3 kN; with KS 1e9, Uls = 3 × 3.43e-5 ≈ 1.03e-4.
			pbush.FLS = pbush.Fpre * pbush.Mu * 0.98;

			double fiStiffness = pbush.FLS / pbush.KS; //stiffness 
			pbush.Uls = 3 * fiStiffness;
		}

		public double AnchorShearResistance(BoltData boltData, IConnector connector)
		{
			double res = 0;
			// Unfactored product of the connector's tensile area and fu.
			res = connector.Properties.ConnectorTensileArea * connector.Properties.fu;
			return res;
		}
	}
}
