namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// End(s) a tendon is stressed from: A (the beginning), B (the end) or both.
	/// </summary>
	public enum TendonIndication
	{
		A,
		B,
		AandB,
	}
}
