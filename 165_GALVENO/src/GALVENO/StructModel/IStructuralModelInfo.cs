namespace GALVENO.StructModel
{
	/// <summary>
	/// The members of StructuralModelInfo that its callers use through the interface.
	/// </summary>
	public interface IStructuralModelInfo
	{
	}
}
