/*
 * Supplies the license id, which is always an empty string.
 */
using Sentry;

namespace PrideZa.Diagnostics.OoPSentry;

internal class LicenseIdGetter : Internal.ILicenseIdGetter
{
	public string GetLicenseId() {
		return "";
	}
}
