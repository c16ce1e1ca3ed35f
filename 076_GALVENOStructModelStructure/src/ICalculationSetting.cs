namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of CalculationSetting that its callers use through the interface.
	/// </summary>
	public interface ICalculationSetting
	{
	}
}
