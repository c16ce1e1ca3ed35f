namespace GALVENO.StructModel
{
	/// <summary>
	/// Creates the member data of a design code (see StructModelFactoriesBase).
	/// </summary>
	public interface IMemberDataFactory
	{
	}
}
