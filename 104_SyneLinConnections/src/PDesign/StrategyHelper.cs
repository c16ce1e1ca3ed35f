/*
 * Extension helpers for pre-design strategies read plate width, size welds, collect bolt entries
 * and choose the weaker of the two materials joined by a weld. Each helper is static and keeps no
 * state. They delegate to shared singleton holders and combine or compare what those return.
 */
using System.Collections.Generic;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.BasicTypes.Check;
using GALVENO.StructModel.Analyses;
using GALVENO.StructModel.Connections;
using GALVENO.StructModel.Connections.Parts.Geometries;
using GALVENO.StructModel.Connections.Parts.Welds;
using GALVENO.StructModel.Connections.Parts.Welds.FilletWeld;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections;
using SyneLin.Connections.Analysis;
using SyneLin.Connections.Model;
using SyneLin.Connections.Parts.ConnectionSteels;
using SyneLin.Connections.Parts.FasconLib;
using SyneLin.Connections.Utils;
using SyneLin.CssClient;
using SyneLin.OpenModel.Code;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLibCssService;

namespace SyneLin.Connections.PDesign
{
	public static class StrategyHelper
	{
		/// <summary>
		/// Gets the plate width.
		/// </summary>
		/// <param name="plt">The plate.</param>
		/// <returns>
		/// The plate width.
		/// </returns>
		public static double PlateWidth(this IPlate plt)
		{
			// Reads a value from the plate through SharedHolder046 and returns
			// SingletonHolder0592's result for it.
			return Singletons.SingletonHolder0592.Get(Singletons.SharedHolder046.Get(plt));
		}

		public static bool HasValue(this object obj)
		{
			return obj != null;
		}

		public static double GetWeldSize(this IWeld weld, IPDSettings settings, CodeType codeType, WeldDesignApproach weldDesignApproach, WeldLoadType weldLoadType, double inheretedResistanceForce = double.NaN, double? weldLength = default(double?))
		{
			double result;
			// A null weld yields 0 without calling the size delegate.
			if (weld == null)
			{
				result = 0.0;
			}
			else
			{
				double? size = Singletons.SingletonHolder1115.Invoke(weld, settings, codeType, weldDesignApproach, weldLoadType, inheretedResistanceForce, weldLength);
				// If the check on the computed size returns false, the weld's default from
				// WeldDefaultSizeProvider replaces the computed value.
				result = ((!Singletons.SingletonHolder0475.Invoke(ref size)) ? Singletons.WeldDefaultSizeProvider.Get(weld) : Singletons.BareToken.Invoke(ref size));
			}
			return result;
		}

		public static void AddBoltString(this List<ValueCount> list, double value, int count)
		{
			// A zero count adds nothing. Any other count, negative ones included, adds one entry
			// built from value and count.
			if (count != 0)
			{
				Singletons.SingletonHolder083.Get(list, Singletons.SingletonHolder1018.Invoke(value, count));
			}
		}

		public static string GetWeldWorstMaterialName(this IWeld weld, out IMaterial theWorstMaterial)
		{
			// Entry 1 of the weld's list becomes plate and entry 0 becomes otherPlate, so the list
			// must have at least two entries. If either entry is not an IPlate, the result is
			// empty text and a null material.
			IPlate plate = (weld != null) ? (Singletons.Holder029.Get(weld)[1] as IPlate) : null;
			IPlate otherPlate = (weld != null) ? (Singletons.Holder029.Get(weld)[0] as IPlate) : null;
			string text = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			theWorstMaterial = null;
			bool flag = plate != null && otherPlate != null;
			if (flag)
			{
				// Stays 0 when that plate's material is not IMatSteel, so that side then compares
				// as the lower value.
				double num = 0.0;
				double num2 = 0.0;
				IMatSteel matSteel = Singletons.SingletonHolder0659.Get(plate) as IMatSteel;
				bool flag2 = matSteel != null;
				if (flag2)
				{
					num = Singletons.SteelUltimateReader.Get(matSteel);
					text = Singletons.StaticHolder144.Invoke(    Singletons.StringTable.ReadPackedString(21297),  Singletons.InstanceHolder0895.Get(    Singletons.SingletonHolder0659.Get(plate)));
				}
				IMatSteel matSteel2 = Singletons.SingletonHolder0659.Get(otherPlate) as IMatSteel;
				bool flag3 = matSteel2 != null;
				if (flag3)
				{
					num2 = Singletons.SteelUltimateReader.Get(matSteel2);
					text2 = Singletons.StaticHolder144.Invoke(    Singletons.StringTable.ReadPackedString(21297),  Singletons.InstanceHolder0895.Get(    Singletons.SingletonHolder0659.Get(otherPlate)));
				}
				// Values within 1e-10 count as a tie, and plate wins. Otherwise the lower value
				// wins: 360 against 510 picks plate and its name, and 510 against 360 picks
				// otherPlate.
				bool flag4 = num.AreEqual(num2, 1E-10);
				if (flag4)
				{
					text3 = text;
					theWorstMaterial = Singletons.SingletonHolder0659.Get(plate);
				}
				else
				{
					text3 = ((!num.AreLessThan(num2, 1E-10)) ? text2 : text);
					theWorstMaterial = ((!num.AreLessThan(num2, 1E-10)) ? Singletons.SingletonHolder0659.Get(otherPlate) : Singletons.SingletonHolder0659.Get(plate));
				}
			}
			return text3;
		}
	}
}
