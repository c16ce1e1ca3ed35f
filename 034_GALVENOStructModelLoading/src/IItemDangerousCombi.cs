namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The dangerous combinations of one model item, by their index.
	/// </summary>
	public interface IItemDangerousCombi
	{
		void Add(int inx);
	}
}
