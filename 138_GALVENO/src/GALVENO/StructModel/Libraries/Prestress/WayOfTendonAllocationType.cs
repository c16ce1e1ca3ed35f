namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// How the begin or end of a tendon is located on its allocation.
	/// </summary>
	public enum WayOfTendonAllocationType
	{
	}
}
