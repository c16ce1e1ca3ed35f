namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// Holds no state, so any two instances are interchangeable.
	/// </summary>
	public interface IPrestressingJack
	{
	}
}
