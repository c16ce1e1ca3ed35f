/*
 * Computes HK bolt and weld design values from material properties looked up through UtilHK. Shear
 * is strength times area, reduced when the filler plates, counted by UniqueId, are thick relative
 * to the bolt diameter. Bearing is the weakest of three checks. Preload is a fraction of the
 * minimum proof load. The weld strength follows one of two rules depending on whether the welding
 * material is flagged as an EN electrode, and the weld result is returned together with its
 * inputs.
 */
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreatorConnection.GenericCalculators
{
	public static class GenericCalculatorHK
	{
		internal static double BoltTensionResistance(double connectorTensileArea, double Pt)
		{
			// note in old code : finite_bolt_basic_geo_area * IBoltHK->Pt()
			return connectorTensileArea * Pt;
		}

		internal static double PreloadedBoltTensionResistance(IConnector connector)
		{
			// A preloaded bolt's tension resistance is 0.9 × 0.7 × area × proof load, i.e. 0.63 of
			// area times proof load.
			double betaPre = 0.9; 
			double preload = GetPreloadedForce(connector.Properties.GradeName, connector.Properties.ConnectorTensileArea);
			return betaPre * preload;
		}

		internal static double BoltShearResistance(bool shearPlaneThread, IConnector connector, IList<IPlate> allConnectedPlates, IList<int> fillerPlatesIDs)
		{
			// Threads in the shear plane use the tensile area; otherwise the gross area is used.
			double area = shearPlaneThread ? connector.Properties.ConnectorTensileArea : connector.Properties.ConnectorGrossArea;
			double BsPsArea = SyneLin.ConnectionCalculator.UtilHK.GetSpecificBoltMaterialProperty(connector.Properties, "Ps") * area;

			double betaPacking;
			if (ImplementPlatePackagingReduction(allConnectedPlates, fillerPlatesIDs, connector.Properties.Diameter, out betaPacking))
			{
				BsPsArea *= betaPacking;
			}
			return BsPsArea;
		}


		private static bool ImplementPlatePackagingReduction(IList<IPlate> allConnectedPlates, IList<int> fillerPlatesIDs, double connectorDiameter, out double betaPacking)
		{
			betaPacking = double.NaN;
			double fillerPlatesPackTh;
			// Reduction starts once the pack is thicker than a third of the diameter, where
			// 9d/(8d+3t) equals 1, so the factor is continuous: d = 0.02 and t = 0.01 give 0.18 /
			// 0.19 ≈ 0.947.
			if (GetPackingPlateThickness(allConnectedPlates, fillerPlatesIDs, out fillerPlatesPackTh) && fillerPlatesPackTh > connectorDiameter / 3.0)
			{
				betaPacking = Math.Min(9 * connectorDiameter / (8 * connectorDiameter + 3 * fillerPlatesPackTh), 1.0);
				return true;
			}
			return false;
		}

		private static bool GetPackingPlateThickness(IList<IPlate> allConnectedPlates, IList<int> fillerPlatesIDs, out double fillerPlatesPackTh)
		{
			fillerPlatesPackTh = double.NaN;
			var foundFillerPlates = allConnectedPlates.ToList().FindAll(p => fillerPlatesIDs.Contains(p.UniqueId));
			if (foundFillerPlates != null && foundFillerPlates.Count > 0)
			{
				fillerPlatesPackTh = foundFillerPlates.Sum(p => p.Thickness);
				return true;
			}
			return false;

		}


		internal static double BoltBearingResistance(IConnector connector, double plateTh, IMatSteel plateMat)
		{
			double Pbb = SyneLin.ConnectionCalculator.UtilHK.GetSpecificBoltMaterialProperty(connector.Properties, "Pbb");
			// The lower of the bolt's own bearing and the connected-part bearing governs.
			return Math.Min(BearingResistanceCheck_Bolt(connector.Properties.Diameter, plateTh, Pbb), BearingResistanceCheck_ConParts(connector, plateTh, plateMat));
		}



		private static double BearingResistanceCheck_Bolt(double connectorDiameter, double plateTh, double Pbb)
		{
			return connectorDiameter * plateTh * Pbb;
		}
		/// <summary>
		/// Old code - Bolt FM->getQb_rd_con()
		/// </summary>

		private static double BearingResistanceCheck_ConParts(IConnector connector, double plateTh, IMatSteel plateMat)
		{
			double bearRedFac = SyneLin.ConnectionCalculator.UtilHK.GetBoltHoleBearingResistanceReductionFactor(connector);

			// MaxValue keeps this check out of the minimum when UtilHK finds no plate bearing
			// strength, leaving 2 × d × t × the connector's fu.
			double Pu4 = double.MaxValue;
			double Pcu;
			if (SyneLin.ConnectionCalculator.UtilHK.GetPlateBearingStrength(plateMat, out Pcu))
			{
				Pu4 = bearRedFac * connector.Properties.Diameter * plateTh * Pcu;
			}

			double Pu_x = 2 * connector.Properties.Diameter * plateTh * connector.Properties.fu;
			return new double[2] { Pu4, Pu_x }.Min();
		}

		internal static double GetPreloadedForce(string connectorGradeName, double connectorTensileArea)
		{
			double B = SyneLin.ConnectionCalculator.UtilHK.GetPreBoltMinProofLoad(connectorGradeName);
			// B is the minimum proof load for the grade name, and the preload is 70 % of area × B.
			return 0.7 * connectorTensileArea * B;
		}

		public static (double fu_w_rd, double fw, double fup_max, bool enElectrodeResistanceLimit) GetWeldDesignStrength(IOpenWeld weld)
		{
			double weldFw = AnalysisModelCreatorOperations.GetWeldMaterialFu(weld);
			// A non-steel part counts as 0 and so makes the minimum 0; null or empty parts also
			// give 0.
			double plateFup = GetMinimumTensileStrengthOfTheParentMaterial(weld.ConnectedParts);

			// w_WDTyp = direct
			double weldFw_RD;
			bool EN_Electrode_passed = false;
			if (IsEnElectrode(weld))
			{
				// EN electrodes start from the lower of half the weld strength and 55 % of the
				// parent strength. Extension.IsEqual can then cap this with a fixed value,
				// matching the parent strength to 430e6 or 510e6 with tolerance 1e5.
				weldFw_RD = Math.Min(0.5 * weldFw, 0.55 * plateFup);

				double enElectrode_FwRD = double.MaxValue;
				if (Extension.IsEqual(plateFup, 430e6, 1e5))
				{
					enElectrode_FwRD = 220e6;
				}
				else if (Extension.IsEqual(plateFup, 510e6, 1e5))
				{
					enElectrode_FwRD = 250e6;
				}
				// The fixed value applies, and the flag is set, only when it does not exceed the
				// computed value. Example: fw 500e6 with fup 430e6 gives min(250e6, 236.5e6) =
				// 236.5e6, which 220e6 replaces, setting the flag to true.
				if (enElectrode_FwRD <= weldFw_RD)
				{
					weldFw_RD = enElectrode_FwRD;
					EN_Electrode_passed = true;
				}
			}
			else
			{
				// Other electrodes use 38 % of the weld strength, whatever the parent material.
				weldFw_RD = 0.38 * weldFw;
			}

			return (fu_w_rd: weldFw_RD, fw: weldFw, fup_max: plateFup, enElectrodeResistanceLimit: EN_Electrode_passed);
		}

		public static bool IsEnElectrode(IOpenWeld weld)
		{
			IWeldingMaterialHKG weldingMaterialHKG = weld.Material.WeldingMaterial as IWeldingMaterialHKG;
			// False for any welding material that is not the HKG type.
			return weldingMaterialHKG != null && weldingMaterialHKG.EcenElectrode;
		}


		private static double GetMinimumTensileStrengthOfTheParentMaterial(IWeldable[] connectedParts)
		{
			if (connectedParts == null || connectedParts.Length == 0)
				return 0;

			return connectedParts.Min(p => (p.Material is IMatSteel m) ? m.GetFu(p.Thickness) : 0);
		}
	}
}
