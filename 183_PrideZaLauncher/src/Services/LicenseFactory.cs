/*
 * Creates the license runner by asking LicenseObjectFactory for an ILicenseAppRunner instance.
 */
using PrideZa.License.Tools;

namespace PrideZa.Launcher.Services;

public class LicenseFactory : ILicenseFactory
{
    public ILicenseAppRunner CreateLicenseRunner()
    {
        return LicenseObjectFactory.CreateInstance<ILicenseAppRunner>();
    }
}
