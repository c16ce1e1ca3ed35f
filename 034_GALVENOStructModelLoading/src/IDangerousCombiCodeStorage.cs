namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Stores each distinct combination once, using CombiDescriptionComparer. Ids come from the shared
	/// counter, so storages used in parallel do not hand out the same id twice.
	/// </summary>
	public interface IDangerousCombiCodeStorage
	{
		void Clear();
	}
}
