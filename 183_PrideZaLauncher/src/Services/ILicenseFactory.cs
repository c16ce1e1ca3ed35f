/*
 * Hides how an ILicenseAppRunner is created from the code that uses it.
 */
using PrideZa.License.Tools;

namespace PrideZa.Launcher.Services;

public interface ILicenseFactory
{
	ILicenseAppRunner CreateLicenseRunner();
}
