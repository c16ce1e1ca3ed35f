namespace GALVENO.Services.Setup
{
	/// <summary>
	/// Base of the code setups of a calculation (ConcSetupEc2 and the other codes' setups derive
	/// from it); the values themselves are held by the code setups.
	/// </summary>
	public abstract class CalculationSetup : ICalculationSetup
	{
	}
}
