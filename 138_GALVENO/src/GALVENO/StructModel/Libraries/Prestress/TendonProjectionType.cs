namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// How the geometry of a tendon is projected on the members it is allocated to.
	/// </summary>
	public enum TendonProjectionType
	{
	}
}
