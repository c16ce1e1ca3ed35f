namespace GALVENO.StructModel.Conversion
{
	/// <summary>
	/// Gives the conversion tables kept with a structural model (StructModelFED.GetConversionTablesProvider).
	/// </summary>
	public interface IStructuralModelConversionTablesProvider
	{
	}
}
