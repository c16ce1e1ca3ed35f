namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Stored calculation option; buckling analysis is off by default.
	/// </summary>
	public interface ICalculationSetting
	{
	}
}
