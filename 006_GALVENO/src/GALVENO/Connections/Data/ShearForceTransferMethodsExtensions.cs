using SyneLin.Connections.Data;

namespace GALVENO.Connections.Data;

public static class ShearForceTransferMethodsExtensions
{
	/// <summary>
	/// Returns true if <paramref name="shearForceTransferMethod"/> is considered 'Shear Lug'.
	/// </summary>
	public static bool IsShearForceTransferedByShearLug(this ShearForceTransferMethods shearForceTransferMethod)
	{
		// Only ShearIron is reported as a shear lug; other transfer methods return false.
		return shearForceTransferMethod == ShearForceTransferMethods.ShearIron;
	}
}
