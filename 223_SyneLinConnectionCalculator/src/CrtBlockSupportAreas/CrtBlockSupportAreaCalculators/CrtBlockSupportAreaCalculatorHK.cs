using System;

namespace SyneLin.ConnectionCalculator.CrtBlockSupportAreas.CrtBlockSupportAreaCalculators
{
	/// <summary>
	/// Effective area of a base plate on concrete to the Hong Kong code (effective area method, as
	/// in BS 5950-1, 4.13.2.2).
	/// </summary>
	public class CrtBlockSupportAreaCalculatorHK
	{
		/// <summary>
		/// Offset c of the effective area beyond the column outline: the plate of thickness tp
		/// carries the bearing pressure w = 0.6 fcu when tp = c * sqrt(3 w / pyp), so
		/// c = tp * sqrt(pyp / (3 * 0.6 fcu)).
		/// </summary>
		public double GetOffsetHK(OffsetCalcInputData data)
		{
			return data.BasePlateThickness * Math.Sqrt(data.BasePlateFy / (3.0 * 0.6 * data.CrtBlockFck));
		}
	}
}
