namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Concrete : a (Value, Weight) pair.
	/// </summary>
	public interface IImperfectionValue
	{
		double Value { get; set; }
		double Weight { get; set; }
	}
}
