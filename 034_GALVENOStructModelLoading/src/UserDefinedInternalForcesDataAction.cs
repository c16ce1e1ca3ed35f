namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// What user-defined internal forces do with the calculated ones.
	/// </summary>
	public enum UserDefinedInternalForcesDataAction
	{
		Replace,
	}
}
