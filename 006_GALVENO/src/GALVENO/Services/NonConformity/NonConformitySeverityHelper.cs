/*
 * Bitwise and equality tests on severity values.
 */
namespace GALVENO.Services.NonConformity
{
	public static class NonConformitySeverityHelper
	{
		public static bool IsSubset(NonConformitySeverity part, NonConformitySeverity entire)
		{
			// OR adds no new bits only when all of part's bits are already in entire; for example,
			// 0b01 against 0b11 gives true.
			return (part | entire) == entire;
		}

		public static bool IsError(NonConformitySeverity severity)
		{
			return severity == NonConformitySeverity.Error || 
				severity == NonConformitySeverity.TerminatedError;
		}
	}
}
