/*
 * Supplies Canadian-rule values to the connection analysis through ICodeBridge. Bolt shear,
 * bearing and tension use a fixed resistance factor of 0.8 held in a field. Yield strength and
 * weld limits take Structural_Fi and Weld_Fiw from the Canadian steel setup, which the constructor
 * requires. Slip preload scales Fub and gross area by a factor chosen from the bolt grade name and
 * the friction coefficient.
 */
using AnalysisModel;
using GALVENO.Services.Setup.Steel.Canada;
using GALVENO.StructModel.Libraries.Material.Canadian;
using ConModeler;
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.ConnectionCalculator;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using MathNet.Numerics;
using System;
using System.Linq;
using IConnectionSetup = ConModeler.ConnectionPlugIn.IConnectionSetup;

namespace AnalysisModelCreatorConnection
{
	public class CodeBridgeCAN : ICodeBridge
	{
		private readonly IConnectionSetup connectionSetup;
		private readonly ISteelSetupCanada steelSetup;
		private readonly double fib = 0.8;

		public CodeBridgeCAN(IConnectionSetup connectionSetup)
		{
			this.connectionSetup = connectionSetup;
			// Construction throws ArgumentException unless the setup is the Canadian variant.
			this.steelSetup = connectionSetup.SteelSetup as ISteelSetupCanada ?? throw new ArgumentException("Casting of SteelSetup to the CAN code failed");
		}

		public double ConcreteFc(GALVENO.StructModel.Libraries.Material.IMatConcrete matConcrete)
		{
			if (matConcrete == null)
				return 0.0;
			else
				return matConcrete.Fc;
		}

		public double BoltShearResistance(bool shearPlaneThread, BoltData boltData)
		{
			double boltUltimateStrength = boltData.Fub;
			double dfrs = 1.0;
			// A thread in the shear plane cuts capacity to 70 %. Example: Fub 830 MPa, 314 mm²
			// gross area, threads included: 0.6 × 0.8 × 0.7 × 830e6 × 314e-6 ≈ 87.6 kN.
			if (shearPlaneThread)
			{
				dfrs = 0.7;
			}
			return 0.6 * fib * dfrs * boltUltimateStrength * boltData.GrossArea;
		}

		public double BoltBearingResistance(BoltData boltData, double plateFu, double plateThickness, GALVENO.StructModel.Libraries.Material.IMatSteel plateMaterial)
		{
			// Example: d 20 mm, t 10 mm, fu 450 MPa gives 3 × 0.8 × 0.02 × 0.01 × 450e6 = 216 kN.
			return 3.0 * fib * boltData.Diameter * plateThickness * plateFu;
		}

		public double GetInteractionCoeff()
		{
			return 1.0;
		}

		public double BoltPreloadForce(BoltData boltData, double frictionCoeff)
		{
			double boltUltimateStrength = boltData.Fub;
			double fcs = FactorCs(boltData.GradeName, frictionCoeff);
			// Example: an A490 grade with friction 0.55 gives 0.53 × 0.96 × Fub × gross area.
			return 0.53 * fcs * boltUltimateStrength * boltData.GrossArea;
		}

		private double FactorCs(string gradeName, double firctionCoeff)
		{
			double fs = 1.0;
			// The grade is matched by substring with A325 tested first, and names matching neither
			// get the lowest factor; the threshold is strict, so a coefficient of exactly 0.52
			// takes the higher set.
			if (firctionCoeff < 0.52)
			{
				if (gradeName.Contains("A325"))
					fs = 1.0;
				else if (gradeName.Contains("A490"))
					fs = 0.92;
				else
					fs = 0.78;
			}
			else
			{
				if (gradeName.Contains("A325"))
					fs = 1.04;
				else if (gradeName.Contains("A490"))
					fs = 0.96;
				else
					fs = 0.81;
			}

			return fs;
		}

		public double FactorPreloadBoltFrictionSide(BoltData boltData, double frictionCoeff)
		{
			return 1.0;
		}


		public double FactorPreloadBolt(double factorPreloadBolt, BoltData boltData, double frictionCoeff)
		{
			return 1.0;
		}


		public double BoltTensionResistance(BoltData boltData)
		{
			double boltUltimateStrength = boltData.Fub;
			// Equal to 0.6 × Fub × gross area with the fixed 0.8 factor; anchors and preloaded
			// bolts get no separate path here.
			return 0.75 * fib * boltUltimateStrength * boltData.GrossArea;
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
			if (appOver)
			{
				// Only Canadian steel with Ry of at least 1.0 changes the result; null, other
				// materials or appOver false give 1.0.
				if (mat is IMatSteelCAN material)
				{
					if (material.Ry >= 1.0)
					{
						aaValue *= material.Ry;
					}
				}
			}

			return aaValue;
		}

		public double HssFyReduction(GALVENO.StructModel.Libraries.Material.IMatSteel mat, double thick)
		{
			double fyval = mat.GetFy(thick);
			// Thresholds are in Pa and inclusive; e.g. 400 MPa gives 0.9.
			if (fyval <= 360e6)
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
			return defValue;
		}

		public double WeldSigmaLimit(IWeldData weldData)
		{
			// Example: Fuw 490 MPa with Weld_Fiw 0.67 gives 0.67 × 490 × 0.67 ≈ 220 MPa.
			return 0.67 * weldData.Fuw * steelSetup.Weld_Fiw;
		}

		public double HardeningCoefficient(double defValue)
		{
			return 0.75;
		}

		public double WeldClwFactor()
		{
			return 1.0;
		}
		public double WsMax(IWeld weld, double sigmaY, double epl, double sigmaLim, double steelFu, double weldFu)
		{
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

			// Structural_Fi × fy × d³/6; the null material and NaN thickness are not read.
			return GetMaterialSafetyFactorForYieldStrength(null, double.NaN) * fy * wz;
		}


		public int Wtype(IWeld weld)
		{
			// Non-PJP welds get type 2 and PJP welds type 3.
			if (!weld.WeldType.IsPJP())
			{
				return 2;
			}
			else
			{
				return 3;
			}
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

		public double GetMaterialSafetyFactorForYieldStrength(GALVENO.StructModel.Libraries.Material.IMatSteel material, double plateThickness)
		{
			return steelSetup.Structural_Fi;
		}

		/// <summary>
		/// Leaves the bushing unchanged, while the AUS bridge fills in its friction values.
		/// </summary>
		public void UpdateFrictionData(IPBush20 pbush, IMeshSetup meshSetup)
		{
		}

		public double AnchorShearResistance(BoltData boltData, IConnector connector)
		{
			double res = 0;
			res = connector.Properties.ConnectorTensileArea * connector.Properties.fu;
			return res;
		}
	}
}
