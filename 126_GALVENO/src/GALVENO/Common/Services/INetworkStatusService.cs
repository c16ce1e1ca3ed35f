namespace GALVENO.Common.Services
{
	/// <summary>
	/// Cross-platform service for checking network connectivity.
	/// </summary>
	public interface INetworkStatusService
	{
		/// <summary>
		/// Returns true when network interfaces are reporting
		/// an active state which represents connectivity to their network
		/// </summary>
		bool IsNetworkAvailable();
	}
}
