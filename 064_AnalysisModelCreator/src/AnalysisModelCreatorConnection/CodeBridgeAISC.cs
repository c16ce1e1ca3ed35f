/*
 * Supplies the AISC-specific numbers the connection analysis asks an ICodeBridge for: bolt, anchor
 * and weld resistances, friction factors, overstrength factors and yield-strength factors. The
 * constructor reads the design subcode from the header data. It then copies either the LRFD phi
 * factors or the ASD omega factors from the AISC steel setup into fields. Each resistance method
 * checks IsLRFD and either multiplies by phi or divides by omega. Bolt shear and slip results are
 * further scaled by filler-plate reduction factors from the shared AISC calculator, while several
 * members return fixed constants.
 */
using AnalysisModel;
using ConModeler;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using System;
using System.Linq;
using MathNet.Numerics;
using GALVENO.Common;
using GALVENO.StructModel.CodeEditions;
using GALVENO.Services.Setup.Steel.American;
using GALVENO.StructModel.Libraries.Material.American;
using IConnectionSetup = ConModeler.ConnectionPlugIn.IConnectionSetup;
using AnalysisModelCreatorConnection.GenericCalculators;

namespace AnalysisModelCreatorConnection
{
	public class CodeBridgeAISC : ICodeBridge
	{
		private readonly IConnectionSetup connectionSetup;
		private readonly ISteelSetupAISC steelSetup;
		private readonly AmericanSubcode subcode;
		/// <summary>
		/// Each phi field is read only when IsLRFD is true and each omega field only when it is
		/// false; the constructor replaces the set matching the subcode with the steel setup's
		/// values.
		/// </summary>
		private readonly double phiTensileShear = 1.0;
		private readonly double phiBearing = 0.75;
		private readonly double phiSlipResistance = 1.0;
		private double phiFilletWelds = 0.75;
		private readonly double omegaTensileShear = 1.5;
		private readonly double omegaBearing = 2.0;
		private readonly double omegaSlipResistance = 1.5;
		private double omegaFilletWelds = 2.0;

		public CodeBridgeAISC(IConnectionSetup connectionSetup, IConnectionHeaderDataCodeBase headerDataCodeBase)
		{
			this.connectionSetup = connectionSetup;
			// The steel setup must be the AISC variant; any other setup type ends construction
			// with an ArgumentException.
			this.steelSetup = connectionSetup.SteelSetup as ISteelSetupAISC ?? throw new ArgumentException("Casting of SteelSetup to the AISC code failed");
			// The header data must be the AISC header type for the subcode to be read.
			subcode = (headerDataCodeBase as IConnectionHeaderDataAISC).DesignSubcode;

			// A subcode that is neither LRFD nor ASD is rejected below, so every later !IsLRFD()
			// branch can treat the subcode as ASD.
			if (subcode.IsLRFD())
			{
				phiTensileShear = steelSetup.BoltTensileShear_Phi;
				phiBearing = steelSetup.BoltBearing_Phi;
				phiSlipResistance = steelSetup.BoltSlipRes_Phi;
				phiFilletWelds = steelSetup.FilletWelds_Phi;
			}
			else if (subcode.IsASD())
			{
				omegaTensileShear = steelSetup.BoltTensileShear_Omega;
				omegaBearing = steelSetup.BoltBearing_Omega;
				omegaSlipResistance = steelSetup.BoltSlipRes_Omega;
				omegaFilletWelds = steelSetup.FilletWelds_Omega;
			}
			else
			{
				throw new ArgumentException("Incorrect american subcode");
			}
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
			// Nominal shear from Fnv and gross area is factored: LRFD multiplies by phi, ASD
			// divides by omega, and both apply the filler factor for the plates on this bolt's
			// connector, whose UniqueId must be a key of AllConnectedPlatesConnector. Example:
			// nominal 100 kN, omega 1.5, filler factor 1.0 gives 66.7 kN.
			double res = GenericCalculatorAISC.BoltShearResistanceAISC(boltData.Fnv, boltData.GrossArea);

			if (IsLRFD())
			{
				// LRFD
				res *= phiTensileShear;
				res *= GenericCalculatorAISC.BoltShearFillersReductionFactorAISC(boltData.AllConnectedPlatesConnector[boltData.Connector.UniqueId], boltData.FillerPlatesIDs);
			} else
			{
				res /= omegaTensileShear;
				res *= GenericCalculatorAISC.BoltShearFillersReductionFactorAISC(boltData.AllConnectedPlatesConnector[boltData.Connector.UniqueId], boltData.FillerPlatesIDs);
			}
				


			return res;
		}
		public double BoltBearingResistance(BoltData boltData, double plateFu, double plateThickness, GALVENO.StructModel.Libraries.Material.IMatSteel plateMaterial)
		{
			double res = 0;

			// The shared bearing calculator takes the resistance factor as an argument, so ASD
			// passes 1/omega; with omega 2.0 that factor is 0.5.
			if (IsLRFD())
			{
				// LRFD
				res = CalculatorGeneral.BoltBearingResistance(boltData.Diameter, plateFu, plateThickness, 1.0, phiBearing, true, false);

			}
			else
			{
				res = CalculatorGeneral.BoltBearingResistance(boltData.Diameter, plateFu, plateThickness, 1.0, 1.0 / omegaBearing, true, false);
			}

			return res;
		}

		public double GetInteractionCoeff()
		{
			// Returns 1.3, against 1.0 from the AUS and CAN bridges.
			return 1.3;
		}
		public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
		{
			double res = GenericCalculatorAISC.BoltTensionResistanceAISC(boltData.Fnt, boltData.GrossArea);

			// The slip preload is 1.13 times the bolt's Tb, factored by phi or omega and by the
			// filler factor hf. Example: Tb 100 kN, ASD with omega 1.5 and hf 1.0 gives 113 / 1.5
			// = 75.3 kN.
			if (IsLRFD())
			{
				// LRFD
				res = 1.13 * boltData.Tb;
				res *= phiSlipResistance;
				res *= GenericCalculatorAISC.PreloadedSlipResistanceBoltFillersReductionFactorHfAISC(boltData.AllConnectedPlatesConnector[boltData.Connector.UniqueId], boltData.FillerPlatesIDs);
			}
			else
			{
				// ASD
				res = 1.13 * boltData.Tb;
				res /= omegaSlipResistance;
				res *= GenericCalculatorAISC.PreloadedSlipResistanceBoltFillersReductionFactorHfAISC(boltData.AllConnectedPlatesConnector[boltData.Connector.UniqueId], boltData.FillerPlatesIDs);
			}

			return res;
		}





		public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
		{
			double res = 1.0;
			return res;
		}


		public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
		{
			return 1.0;
		}

		public double GetAnchorTensileStrength(BoltData boltData)
		{
			// The tensile strength of a steel rod anchor is the lowest of 1.9 Fy, Fu and the stripping resistance.

			double stripStrength = 8.6e8; //Pa
			// Example: Fyb 250 MPa and Fub 400 MPa give min(860, 475, 400) = 400 MPa; with a 245
			// mm² tension area the result is 98 kN, still unfactored.
			double resist = new double[] { stripStrength, 1.9 * boltData.Fyb, boltData.Fub }.Min() * boltData.TensionArea;
			return resist;
		}

		public double BoltTensionResistance(BoltData boltData)
		{
			if (boltData.IsAnchor)
			{
				// Anchors skip phi and omega and take the setup's tension reduction factor on the
				// unfactored anchor strength.
				return GetAnchorTensileStrength(boltData) * steelSetup.ReductionFactorTension;
			}

			double resTension = CalculatorAISC.BoltTensionResistance(boltData.Fnt, boltData.GrossArea);

			if (IsLRFD())
			{
				resTension *= phiTensileShear;
			}
			else
			{
				resTension /= omegaTensileShear;
			}


			return resTension;
		}


		public void GetFrictionFactors(out double alpha, out double gamma)
		{
			// LRFD gives alpha 1.0 and gamma 1/phi; ASD gives alpha 1.5 and gamma equal to omega,
			// e.g. 1.5 with the default omega.
			if (IsLRFD())
			{
				alpha = 1.0;
				gamma = 1.0 / phiSlipResistance;
			}
			else
			{
				alpha = 1.5;
				gamma = omegaSlipResistance;
			}
		}

		public double SeismicHardening(GALVENO.StructModel.Libraries.Material.IMaterial mat, double defValue, bool useCalcValue)
		{
			if (useCalcValue)
			{
				if (mat is IMatSteelASTM material)
				{
					// Example: fy 250 MPa, fu 400 MPa gives 650 / 500 = 1.3, capped to 1.2; fy
					// 345, fu 450 gives 1.15 and is kept. Non-ASTM materials, or useCalcValue
					// false, fall through to defValue.
					double hardeningCoeff = (material.fy + material.fu) / (2 * material.fy);

					// if the calculated ratio is too high -> equal to 1.2 as it is specified in AISC Seismic Provision (Table D1.1)
					if (hardeningCoeff > 1.2)
					{
						hardeningCoeff = 1.2;
					}

					return hardeningCoeff;
				}
			}

			return defValue;
		}



		public double HorizontalTyingCoeffMu()
		{
			return 1.0;
		}

		public double CapacityCoefficient(GALVENO.StructModel.Libraries.Material.IMaterial mat, bool appOver, DissipativeZoneSetting dz)
		{
			string mname = mat.Name;
			double ryVal = 1.5;

			// Ry is chosen from substrings of the material name, and the first matching branch
			// wins, so a name containing both 1043 and 36 gets 1.3 before the 572, 588 and 992
			// checks run; a name matching nothing keeps 1.5.
			if (mname.Contains("A36"))
			{
				ryVal = 1.5;
			}
			else if (mname.Contains("1043") && mname.Contains("36"))
			{
				ryVal = 1.3;
			}
			else if (mname.Contains("572") && mname.Contains("50"))
			{
				ryVal = 1.1;
			}
			else if (mname.Contains("572") && mname.Contains("55"))
			{
				ryVal = 1.1;
			}
			else if (mname.Contains("588") || mname.Contains("992"))
			{
				ryVal = 1.1;
			}
			else if (mname.Contains("1043") && mname.Contains("50"))
			{
				ryVal = 1.2;
			}
			else if (mname.Contains("529") && mname.Contains("50"))
			{
				ryVal = 1.2;
			}
			else if (mname.Contains("529") && mname.Contains("55"))
			{
				ryVal = 1.1;
			}

			// A material's own Ry of at least 1.0 overrides the name-based value.
			if (mat is IMatSteelASTM ast)
			{
				if (ast.Ry >= 1.0)
				{
					ryVal = ast.Ry;
				}
			}


			// Ry enters only when appOver is set, and ASD divides by 1.5. Example: an A992 name,
			// appOver true, ASD, no Ry on the material gives 1.1 / 1.5 = 0.733.
			double aaValue = 1.0;
			if (appOver)
			{
				aaValue *= ryVal;
			}
			if (!IsLRFD())
			{
				aaValue /= 1.5;
			}

			return aaValue;
		}

		public double HssFyReduction(GALVENO.StructModel.Libraries.Material.IMatSteel mat, double thick)
		{
			double fyval = mat.GetFy(thick);

			// Thresholds are in Pa and inclusive: fy of exactly 360 MPa returns 1.0, 400 MPa
			// returns 0.9, and anything above 550 MPa returns 0.8.
			if (fyval <= 3.6e8)
			{
				return 1.0;
			}

			if (fyval <= 4.6e8)
			{
				return 0.9;
			}

			if (fyval <= 5.5e8)
			{
				return 0.86;
			}

			return 0.8;
		}

		public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
		{
			// With base-metal capacity on, the limit is the steel-to-weld ultimate strength ratio,
			// scaled by the constant for non-PJP welds and by 1.0 for PJP welds; otherwise it is a
			// flat 1.6.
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

		public double WeldSigmaLimit(IWeldData weldData)
		{
			double sigmaLim = 0;
			// Example: Fuw 482 MPa with phi 0.75 gives 0.6 × 482 × 0.75 = 216.9 MPa; ASD with
			// omega 2.0 gives 144.6 MPa.
			if (IsLRFD())
			{
				sigmaLim = 0.6 * weldData.Fuw * phiFilletWelds;
			}
			else
			{
				sigmaLim = 0.6 * weldData.Fuw / omegaFilletWelds;
			}
			return sigmaLim;
		}

		public double HardeningCoefficient(double defValue)
		{
			return 0.75;
		}

		public double WeldClwFactor()
		{
			return 1.0;
		}

		public GALVENO.StructModel.Libraries.Material.IMaterial GetCriticalMaterial(IWeld wld)
		{
			return wld.Material;
		}

		public double MrdAnchor(double fy, double d)
		{
			// d³/6 is the plastic section modulus of a solid round bar; d = 0.02 m gives 1.33e-6
			// m³.
			double wz = Math.Pow(d, 3) / 6.0;

			return GetMaterialSafetyFactorForYieldStrength(null, double.NaN) * fy * wz;

		}

		public int Wtype(IWeld weld)
		{
			// Type 2 when the directional strength increase applies, type 3 when it does not.
			if (!UseDirectionalStrengthIncreaseForWeld(weld.ToOpenWeld()))
			{
				return 3;
			}
			else
			{
				return 2;
			}
		}

		public static bool UseDirectionalStrengthIncreaseForWeld(IOpenWeld weld)
		{
			// The increase is denied for PJP welds and for one-sided fillets whose connecting edge
			// is prone to local buckling; all other welds get it.
			return (!(weld.WeldType.IsOneSideFillet() && weld.IsConnectingEdgeSusceptibleToLocalBuckling()) && !weld.WeldType.IsPJP());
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
			return 3;
		}

		public double SizeFactorCoeff(double sizeFactor)
		{
			return 1.0;
		}
		protected bool IsLRFD() => subcode.IsLRFD();

		public double GetDesignYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness)
		{
			if (material == null)
			{
				throw new InvalidParameterException();
			}

			// Throws for a null material; otherwise Fy at the given thickness times phi (LRFD) or
			// 1/omega (ASD).
			return material.GetFy(plateThickness) * GetMaterialSafetyFactorForYieldStrength(material, plateThickness);

		}

		public double GetMaterialSafetyFactorForYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness)
		{
			// Neither parameter is read, which is why MrdAnchor can pass null and NaN; ASD with
			// omega 1.67 gives about 0.6.
			if (!IsLRFD())
			{
				return 1 / steelSetup.MaterialFy_Omega;
			}

			return steelSetup.MaterialFy_Phi;
		}

		public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
		{
		}

		public double AnchorShearResistance(BoltData boltData, IConnector connector)
		{
			double res = 0;
			// Unfactored product of the connector's tensile area and fu; the bolt data is not
			// read.
			res = connector.Properties.ConnectorTensileArea * connector.Properties.fu;
			return res;
		}
	}
}
