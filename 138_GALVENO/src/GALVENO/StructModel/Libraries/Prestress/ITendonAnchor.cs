namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// An anchor of a bonded tendon (a library item).
	/// </summary>
	public interface ITendonAnchor
	{
	}
}
