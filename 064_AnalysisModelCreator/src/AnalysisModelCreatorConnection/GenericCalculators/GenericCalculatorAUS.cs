/*
 * Computes the AUS shear reduction for filler plates, reusing the AISC thickness sum; packs up to
 * 0.006 leave the factor at 1.0.
 */
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using System.Collections.Generic;


namespace AnalysisModelCreatorConnection.GenericCalculators
{
	internal static class GenericCalculatorAUS
	{

		internal static double BoltShearFillersReductionFactorAUS(IList<IPlate> allConnectedPlates, IList<int> fillerPlatesIDs)
		{
			double betaPacking = 1.0;
			double fillerPlatesPackTh;
			if (GenericCalculatorAISC.GetFillerPlatesThickness(allConnectedPlates, fillerPlatesIDs, out fillerPlatesPackTh) && fillerPlatesPackTh > 0.006)
			{
				// The linear branch meets the cap, since 0.02 gives 1 - 15.4 × 0.014 = 0.7844; a
				// pack of 0.01 gives 0.9384.
				if (fillerPlatesPackTh > 0.02)
					betaPacking = 0.7844;
				else
					betaPacking = 1 - 15.4 * (fillerPlatesPackTh - 0.006);
			}

			return betaPacking;
		}

	}
}
