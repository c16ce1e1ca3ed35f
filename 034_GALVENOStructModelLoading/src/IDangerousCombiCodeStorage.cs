namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of DangerousCombiCodeStorage that its callers use through the interface.
	/// </summary>
	public interface IDangerousCombiCodeStorage
	{
		void Clear();
	}
}
