namespace GALVENO.StructModel
{
	/// <summary>
	/// Manifest of a structural model database: the version of the data of each module.
	/// </summary>
	public interface IDatabaseManifest
	{
		void UpdateModule(string moduleName, int version);
	}
}
