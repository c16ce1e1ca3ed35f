namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of ItemDangerousCombi that its callers use through the interface.
	/// </summary>
	public interface IItemDangerousCombi
	{
		void Add(int inx);
	}
}
