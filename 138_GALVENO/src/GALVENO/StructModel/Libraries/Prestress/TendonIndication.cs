namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// End(s) a tendon is stressed from: A (the beginning), B (the end) or both: AandB (the end
	/// stressed last), BandA (the beginning stressed last; the losses engine then runs from the end).
	/// </summary>
	public enum TendonIndication
	{
		A,
		B,
		AandB,
		BandA,
	}
}
