namespace GALVENO.StructModel.Libraries.Material
{
	/// <summary>
	/// Material of the library. (Only the type so far, which the container storage uses to keep
	/// library items apart; its members come with part 098.)
	/// </summary>
	public interface IMaterial
	{
	}

	/// <summary>
	/// Concrete material. (Only the type so far; its members come with part 098.)
	/// </summary>
	public interface IMatConcrete : IMaterial
	{
	}

	/// <summary>
	/// Steel material. (Only the type so far; its members come with part 098.)
	/// </summary>
	public interface IMatSteel : IMaterial
	{
	}
}
