namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of ImperfectionValue that its callers use through the interface.
	/// </summary>
	public interface IImperfectionValue
	{
		double Value { get; set; }
		double Weight { get; set; }
	}
}
