namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// Cross-section of the library. (Only the type so far, which the container storage uses to
	/// keep library items apart; its members come with part 007.)
	/// </summary>
	public interface ICrossSection
	{
	}

	/// <summary>
	/// Bolt assembly of the library. (Only the type so far; its members come with part 007.)
	/// </summary>
	public interface IBoltAssembly
	{
	}

	/// <summary>
	/// Pin of the library. (Only the type so far; its members come with part 007.)
	/// </summary>
	public interface IPin
	{
	}
}
