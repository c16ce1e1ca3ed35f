/*
 * Supplies the RUS-code coefficients and resistances behind the ICodeBridge interface, so
 * connection analysis can ask one object for bolt, weld, anchor and material values. The
 * constructor takes the RUS steel setup out of the connection setup once. Several resistance
 * methods pass its GammaC to GenericCalculatorSNIP, which does the formula work.
 * Material-dependent methods require RUS material or welding types and throw otherwise. Many
 * members return fixed factors such as 1.0, which leave the shared calculation unchanged.
 */
using AnalysisModel;
using AnalysisModelCreatorConnection.GenericCalculators;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.RUS;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using GALVENO.Services.Setup.Steel;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes;
using MathNet.Numerics;
using System;
using GALVENO.Services.Setup.Steel.RUS;
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.Connections.Data;

namespace AnalysisModelCreatorConnection
{
	public class CodeBridgeRUS: ICodeBridge
	{
		/// <summary>
		/// Kept so that per-call settings such as PreloadedBoltsLoadTypeSNIP are read again at each
		/// call rather than cached.
		/// </summary>
		private readonly IConnectionSetup connectionSetup;
		private readonly ISteelSetupRUS steelSetup;

		public CodeBridgeRUS(IConnectionSetup connectionSetup)
		{
			this.connectionSetup = connectionSetup;
			// A null connectionSetup fails at the SteelSetup access before this check, and a
			// non-RUS steel setup raises ArgumentException, so every instance holds a non-null RUS
			// steel setup that methods read without checks.
			steelSetup = connectionSetup.SteelSetup as ISteelSetupRUS ?? throw new ArgumentException("Casting of SteelSetup to the RUS code failed");
		}

		public double ConcreteFc(GALVENO.StructModel.Libraries.Material.IMatConcrete matConcrete)
		{
			// A missing concrete material yields 0.0 rather than an exception.
			if (matConcrete == null)
				return 0.0;

			return matConcrete.Fc;
		}

		public double BoltShearResistance(bool shearPlaneThread, BoltData boltData)
		{
			// shearPlaneThread does not change the result; the gross area is always passed,
			// together with the RUS GammaC.
			double GammaC = steelSetup.GammaC;
			return AnalysisModelCreatorConnection.GenericCalculators.GenericCalculatorSNIP.BoltShearResistance(boltData.Fyb, boltData.Fub, boltData.BoltAssemblyName, boltData.FastenersCount, boltData.GrossArea, GammaC);
		}

		public double BoltBearingResistance(BoltData boltData, double plateFu, double plateThickness, IMatSteel plateMaterial)
		{
			// A null or non-RUS plate material raises InvalidParameterException; plateFu and
			// plateThickness go through unchanged.
			IMatSteelRUS matSteelRUS = plateMaterial as IMatSteelRUS;
			if (matSteelRUS == null)
				throw new InvalidParameterException();

			double GammaC = steelSetup.GammaC;
			return AnalysisModelCreatorConnection.GenericCalculators.GenericCalculatorSNIP.BoltBearingResistance(boltData.Diameter, boltData.BoltAssemblyName, plateFu, plateThickness, GammaC, matSteelRUS);
		}

		public double GetInteractionCoeff()
		{
			return 1.0;
		}

		public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
		{
			// frictionCoeff has no effect here; the preload depends only on the bolt's Fub and
			// tension area.
			return CalculatorGeneral.GetPreloadedForce(boltData.Fub, boltData.TensionArea);
		}

		public double GetBoltTighteningCoeff(double boreHole, double diameter, double slipResCoeff)
		{
			// The load type in effect at call time selects the coefficient.
			PreloadedBoltsLoadTypeSNIP boltsLoadTypeSNIP = connectionSetup.PreloadedBoltsLoadTypeSNIP;
			return AnalysisModelCreatorConnection.GenericCalculators.GenericCalculatorSNIP.GetBoltTighteningCoeff(boreHole, diameter, boltsLoadTypeSNIP, slipResCoeff);  
		}

		protected double GetMinimumPreBoltTension(BoltData boltData)
		{
			var diameter = boltData.Diameter;
			// Only exact matches to the five listed diameters return tabulated forces; any other
			// value, even one differing in the last digits, falls through to TensionArea times
			// 600000000.0.
			if (diameter == 0.016)
				return 95000.0;
			if (diameter == 0.02)
				return 145000.0;
			if (diameter == 0.024)
				return 210000.0;
			if (diameter == 0.03)
				return 335000.0;
			if (diameter == 0.036)
				return 490000.0;
			return boltData.TensionArea * 600000000.0;
		}

		private double GetSlipResistanceGammaB(BoltData boltData)
		{
			// Starts at 1.0 and only decreases. A connector contributes only when UtilSNIP finds
			// preloaded bolts on common plates, and factors above 1.0 never raise the result. With
			// no connectors, or none found, the result is 1.0.
			double gammaB = 1.0;
			int minNumberOfBolts;

			foreach (IConnector con in boltData.AllConnectors.Values)
			{
				if (UtilSNIP.GetNumberOfPreBoltsOnCommonPlates(con.UniqueId, boltData.AllConnectedPlatesConnector, out minNumberOfBolts))
				{
					double gammaBCurrent = UtilSNIP.GetFrictionJointServiceFactor(minNumberOfBolts);

					if (gammaBCurrent < gammaB)
						gammaB = gammaBCurrent;
				}
			}

			return gammaB;
		}

		public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
		{
			var gammaB = GetSlipResistanceGammaB(boltData);
			double pretensionCoeff = GetBoltTighteningCoeff(boltData.BoreHole, boltData.Diameter, frictionCoeff);
			// Combines the smallest service factor, the RUS GammaC and the tightening coefficient:
			// gammaB 0.9, GammaC 1.0 and coefficient 1.2 give 0.75.
			return gammaB * steelSetup.GammaC / pretensionCoeff;
		}

		public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff) 
		{
			return 1.0; 
		}

		public double BoltTensionResistance(BoltData boltData)
		{
			// Preloaded bolts skip GammaC and the SNIP calculator: Fub 800e6 and area 245e-6 give
			// 0.7 × 196000 = 137200.
			if (boltData.IsPreloadedBolt)
				return boltData.Fub * boltData.TensionArea * 0.7;

			double gammaC = steelSetup.GammaC;

			return AnalysisModelCreatorConnection.GenericCalculators.GenericCalculatorSNIP.BoltTensionResistance(boltData.Fub, boltData.TensionArea, gammaC);
		}

		public void GetFrictionFactors(out double alpha, out double gamma)
		{
			alpha = 1.0;
			gamma = 1.0;
		}

		public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
		{
			// Depends only on the ratio of steel to weld ultimate strength; the weld and the other
			// arguments do not enter, and equal strengths return the constant itself.
			return 1.4144271570014144 * (steelFu / weldFu);
		}

		public double HorizontalTyingCoeffMu()
		{
			return 1.0;
		}

		public double CapacityCoefficient(IMaterial mat, bool appOver, DissipativeZoneSetting dz) 
		{
			double gammaOV = 1.0;
            // Over-strength applies only when requested and the material is RUS with GammaOVfy of
            // at least 1.0; otherwise the factor stays 1.0, and dz never changes it.
            if (appOver)
            {
                IMatSteelRUS matSteelRUS = mat as IMatSteelRUS;
                if (matSteelRUS != null && matSteelRUS.GammaOVfy >= 1.0)
                    gammaOV *= matSteelRUS.GammaOVfy;
            }
            return gammaOV;

        }

		public double HssFyReduction(IMatSteel mat, double thick)
		{
			// The yield strength at this thickness picks a step factor with inclusive upper
			// bounds: 355000000.0 gives 1.0, 390000000.0 gives 0.9 and 600000000.0 gives 0.8.
			double fy = mat.GetFy(thick);

			if (fy <= 355000000.0)
				return 1.0;
			if (fy <= 460000000.0)
				return 0.9;
			if (fy <= 550000000.0)
				return 0.86;
			return 0.8;
		}

		public double SeismicHardening(IMaterial mat, double defValue, bool useCalcValue) 
		{
			return defValue;
		}

		public double WeldSigmaLimit(IWeldData weldData)
		{
			// A welding material that is not the RUS type raises ArgumentException naming
			// weldData, before GammaC is read.
			IWeldingMaterialRUS weldingMaterial = weldData.Weld.Material.WeldingMaterial as IWeldingMaterialRUS;
			if (weldingMaterial == null)
				throw new ArgumentException("Invalid weld material", "weldData");

			double gammaC = steelSetup.GammaC;
			return AnalysisModelCreatorConnection.GenericCalculators.GenericCalculatorSNIP.WeldLimitResistance(weldData.Fuw, weldData.ConnectedMatFu, weldData.Size, weldData.Length, weldingMaterial.WeldingType, weldingMaterial.GetWeldPosition(), gammaC);
		}

		public double HardeningCoefficient(double defValue)
		{
			return 0.97;
		}

		public IMaterial GetCriticalMaterial(IWeld wld)
		{
			return wld.Material;
		}

		public double MrdAnchor(double fy, double d)
		{
			// d³/6 for d = 0.02 is about 1.333e-6, so the result is about 1.067e-6 × fy.
			double whub = Math.Pow(d, 3.0) / 6.0;
			return 0.8 * fy*whub;
		}

		public int Wtype(IWeld weld)
		{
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

		public double WeldClwFactor()
		{
			return 1.0;
		}

		public double SizeFactorCoeff(double sizeFactor)
		{
			return 1.0;
		}

		public double GetDesignYieldStrength(IMatSteel material, double plateThickness)
		{
			if (material == null)
				throw new InvalidParameterException();

			// Multiplies the thickness-dependent Fy by GammaC / GammaM. A non-null but non-RUS
			// material still throws, inside the factor method. Example: Fy 345e6, GammaC 1.0 and
			// GammaM 1.025 give about 336.6e6.
			return material.GetFy(plateThickness) * this.GetMaterialSafetyFactorForYieldStrength(material, plateThickness);
		}

		public double GetMaterialSafetyFactorForYieldStrength(IMatSteel material, double plateThickness)
		{
			IMatSteelRUS matSteelRUS = material as IMatSteelRUS;
			if (matSteelRUS == null)
				throw new InvalidParameterException();

			return steelSetup.GammaC / matSteelRUS.GammaM;
		}

		public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup) { }

		public double AnchorShearResistance(BoltData boltData, IConnector connector)
		{
			// boltData does not enter the result; only the connector's tensile area and fu are
			// multiplied.
			return connector.Properties.ConnectorTensileArea * connector.Properties.fu;
		}
	}
}
