using SyneLin.AviewTypes;

namespace GALVENO.UI.Common.Mvvm
{
	/// <summary>
	/// Helper for common values validation.
	/// </summary>
	public static class ValidationHelper
	{
		/// <summary>
		/// Default tolerance to use for validation at least one value is structure LCS distance.
		/// </summary>
		public const double StructureLengthTolerance = 1e-6;

		/// <summary>
		/// Delegates to Extension.IsGreaterOrEqual; pass StructureLengthTolerance when comparing
		/// structure lengths.
		/// </summary>
		public static bool IsGreaterOrEqual(double value, double min, double tolerance)
		{
			return Extension.IsGreaterOrEqual(value, min, tolerance);
		}
	}
}
