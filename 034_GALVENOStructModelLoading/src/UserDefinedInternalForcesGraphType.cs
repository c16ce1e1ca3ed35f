namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Shape of the graph of a user-defined internal force along a member.
	/// </summary>
	public enum UserDefinedInternalForcesGraphType
	{
		None,
		Constant,
		Linear,
		Parabolic,
	}
}
