using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;

namespace AnalysisModelCreatorConnection
{
	/// <summary>
	/// The strengths of weld and welded part materials, moved out of AnalysisModelCreatorOperations.cs
	/// of this part (the code checks call these; the rest of that class waits for the connection
	/// model of 104). GetWeldMaterialFu is an extension, as 081 calls it.
	/// </summary>
	public static partial class AnalysisModelCreatorOperations
	{
		public static double GetWeldMaterialFu(this IOpenWeld weld)
		{
			if (weld.Material.WeldingMaterial is IWeldingMaterial weldMat)
			{
				return weldMat.fu;
			}
			else if (weld.Material != null)
			{
				// default result;
				return weld.GetAutomaticWeldMinFu();
			}
			else
			{
				throw new InvalidCastException($"Material '{weld.Material?.Name}' of type '{weld.Material?.GetType()}' could not be cast as {nameof(IOpenWeldMaterial)}");
			}
		}

		/// <summary>
		/// The weld material made to match the welded parts (no welding material picked): as
		/// strong as the weaker of them.
		/// </summary>
		public static double GetAutomaticWeldMinFu(this IOpenWeld weld)
		{
			return GetWeldedItemsMinFu(weld);
		}

		public static double GetWeldedItemsMinFu(IOpenWeld weld)
		{
			return GetWeldedItemsMinFuInternal(weld.ConnectedParts);
		}

		private static double GetWeldedItemsMinFuInternal(IList<IWeldable> weldedItems)
		{
			bool minimalValue = true;
			return GetWeldedItemsSteelStrengthInternal(weldedItems, GetMaterialFu, minimalValue);
		}

		private static double GetWeldedItemsSteelStrengthInternal(IList<IWeldable> weldedItems, Func<IMaterial, double, double> getStrength, bool minimal)
		{
			// The first part is treated as the plate area and the second as the plate edge. Both
			// entries must exist. When neither is steel, the error is logged and thrown.
			var plateAreaMaterial = weldedItems[0]?.Material;
			var plateAreaThickness = weldedItems[0]?.Thickness ?? 0;
			var plateEdgeMaterial = weldedItems[1]?.Material;
			var plateEdgeThickness = weldedItems[1]?.Thickness ?? 0;
			if (plateAreaMaterial is IMatSteel && plateEdgeMaterial is IMatSteel)
			{
				double steel1Value = getStrength(plateAreaMaterial, plateAreaThickness);
				double steel2Value = getStrength(plateEdgeMaterial, plateEdgeThickness);
				if (minimal)
				{
					return steel2Value < steel1Value ? steel2Value : steel1Value;
				}
				else
				{
					return steel2Value > steel1Value ? steel2Value : steel1Value;
				}
			}
			else if (plateEdgeMaterial is IMatSteel plateEdgeSteel)
			{
				return getStrength(plateEdgeMaterial, plateEdgeThickness);
			}
			else if (plateAreaMaterial is IMatSteel plateAreaSteel)
			{
				return getStrength(plateAreaMaterial, plateAreaThickness);
			}
			else
			{
				ideaLogger.LogError("Welding non steel materials: {WeldedItem1}, {WeldedItem1}, {plateAreaMaterial}, {plateAreaThickness}, {plateEdgeMaterial}, {plateEdgeThickness}",
					weldedItems[0], weldedItems[1], plateAreaMaterial, plateAreaThickness, plateEdgeMaterial, plateEdgeThickness);
				throw new GALVENO.Common.IdeaException($"Weld should be connecting 2 steel plates, but connects {plateAreaMaterial?.GetType()} and {plateEdgeMaterial?.GetType()}");
			}
		}

		public static double GetMaterialFu(IMaterial material, double thickness)
		{
			if (material is IMatSteel steel)
			{
				return steel.GetFu(thickness);
			}
			else
			{
				throw new InvalidCastException($"Material '{material?.Name}' of type '{material?.GetType()}' could not be cast as {nameof(IMatSteel)}");
			}
		}

		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("analysismodelcreatoroperations.AnalysisModelCreatorOperations", default(LoggerCreationOptions));
	}
}
