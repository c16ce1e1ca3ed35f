namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The result value a dangerous combination was found for; the combination storages record it
	/// on the combination description.
	/// </summary>
	public class DangerousItemClass
	{
		public DangerousItemClass(DangerousItem item)
		{
			Item = item;
		}

		public DangerousItem Item { get; set; }
	}
}
