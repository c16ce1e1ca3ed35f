namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Shape of a profile sheet.
	/// </summary>
	public enum ProfileShapeTypes
	{
	}
}
