namespace GALVENO.StructModel
{
	/// <summary>
	/// Where a structural model comes from: the generator (an assembly and a type) that made it and
	/// the data the generator keeps with it. The model keeps it under the name "ModelGenerator".
	/// </summary>
	public interface IStructuralModelOrigin
	{
		string GeneratorAssemblyName { get; }
		string GeneratorTypeName { get; }
		object GeneratorData { get; }
	}
}
