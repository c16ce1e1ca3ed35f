/*
 * Provides AISC-style bolt resistances as strength times area, plus two reduction factors driven
 * by filler plates, which are picked out of the connected plates by UniqueId. Both factors start
 * at 1.0 and drop only when filler plates are found: the shear factor depends on their summed
 * thickness and the slip factor on their count.
 */
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreatorConnection.GenericCalculators
{
	internal static class GenericCalculatorAISC
	{
		internal static double BoltShearResistanceAISC(double fnv, double area)
		{
			return fnv * area;
		}

		internal static double BoltTensionResistanceAISC(double fnt, double area)
		{
			return fnt * area;
		}

		internal static double BoltShearFillersReductionFactorAISC(IList<IPlate> allConnectedPlates, IList<int> fillerPlatesIDs)
		{
			double betaPacking = 1.0;
			double fillerPlatesPackTh;
			// Above the 0.00635 threshold the factor falls linearly and is floored at 0.85. A pack
			// of 0.01 gives 1 - 15.748 × 0.00365 ≈ 0.9425; a pack of 0.02 would give about 0.785
			// and is clamped to 0.85.
			if (GetFillerPlatesThickness(allConnectedPlates, fillerPlatesIDs, out fillerPlatesPackTh) && fillerPlatesPackTh > 0.00635)
			{
				betaPacking = Math.Max(0.85, 1 - 15.748031496062994 * (fillerPlatesPackTh - 0.00635));
			}

			return betaPacking;
		}

		internal static bool GetFillerPlatesThickness(IList<IPlate> allConnectedPlates, IList<int> fillerPlatesIDs, out double fillerPlatesPackTh)
		{
			fillerPlatesPackTh = double.NaN;
			// Plates are matched by ID, so a repeated ID still counts its plate once. With no
			// match the method returns false and leaves NaN, which callers read only after a true
			// result.
			var foundFillerPlates = allConnectedPlates.ToList().FindAll(p => fillerPlatesIDs.Contains(p.UniqueId));
			if (foundFillerPlates != null && foundFillerPlates.Count > 0)
			{
				fillerPlatesPackTh = foundFillerPlates.Sum(p => p.Thickness);
				return true;
			}
			return false;
		}

		internal static double PreloadedSlipResistanceBoltFillersReductionFactorHfAISC(IList<IPlate> allConnectedPlates, IList<int> fillerPlatesIDs)
		{
			double betaReduction = 1.0;

			double fillersReductionHf;
			if (ImplementFillersPreloadedBoltReductionHfAISC(allConnectedPlates, fillerPlatesIDs, out fillersReductionHf))
			{
				betaReduction *= fillersReductionHf;
			}


            return betaReduction;
		}


		private static bool ImplementFillersPreloadedBoltReductionHfAISC(IList<IPlate> allConnectedPlates, IList<int> fillerPlatesIDs, out double fillersReductionHf)
		{
			fillersReductionHf = double.NaN;
			int fillerPlatesCount;

			// One filler plate leaves the factor at 1.0; two or more set it to 0.85.
			if (GetFillerPlatesCount(allConnectedPlates, fillerPlatesIDs, out fillerPlatesCount) && fillerPlatesCount > 1)
			{
				fillersReductionHf = 0.85;
				return true;
			}

			return false;
		}

		private static bool GetFillerPlatesCount(IList<IPlate> allConnectedPlates, IList<int> fillerPlatesIDs, out int fillerPlatesPackCount)
		{
			fillerPlatesPackCount = 0;
			var foundFillerPlates = allConnectedPlates.ToList().FindAll(p => fillerPlatesIDs.Contains(p.UniqueId));
			if (foundFillerPlates != null && foundFillerPlates.Count > 0)
			{
				fillerPlatesPackCount = foundFillerPlates.Count;
				return true;
			}
			return false;
		}
	}
}
