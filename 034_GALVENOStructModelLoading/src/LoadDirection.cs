namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// System a load is given in: the local system of the item it acts on, the global system, or
	/// that of the element. The other names are names callers use for the same systems.
	/// </summary>
	public enum LoadDirection
	{
		InLcs,
		Global,
		Element,
		LCS = InLcs,
		Local = InLcs,
		LD_LCS = InLcs,
		LoadDirection_Local = InLcs,
		LD_GCS = Global,
		LoadDirection_Global = Global,
	}
}
