namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// The members of PrestressingJack that its callers use through the interface.
	/// </summary>
	public interface IPrestressingJack
	{
	}
}
