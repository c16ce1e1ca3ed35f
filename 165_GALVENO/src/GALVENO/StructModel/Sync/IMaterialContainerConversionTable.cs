namespace GALVENO.StructModel.Sync
{
	/// <summary>
	/// Table between the materials of a structural model and those of another application
	/// (IStructuralModel's GetConversionTableForMaterial).
	/// </summary>
	public interface IMaterialContainerConversionTable
	{
	}
}
