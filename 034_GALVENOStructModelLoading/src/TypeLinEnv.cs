namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// How a combination input combines its items: linearly (a sum) or as an envelope.
	/// </summary>
	public enum TypeLinEnv
	{
		Linear,
		Envelope,
	}
}
