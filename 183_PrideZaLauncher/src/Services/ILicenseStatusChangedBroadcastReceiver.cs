/*
 * Registers a WPF visual so it receives license status change broadcasts.
 */
using System.Windows.Media;
using System.Windows.Interop;

namespace PrideZa.Launcher.Services;

public interface ILicenseStatusChangedBroadcastReceiver
{
	void Register(Visual visualComponent);
}
