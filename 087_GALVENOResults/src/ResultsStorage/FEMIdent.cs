namespace GALVENO.Results
{
	/// <summary>
	/// Names a result section of an item: by its index among the item's sections (BySection), or,
	/// when not by section (index -1), by the position on the item the caller gives with it.
	/// </summary>
	public struct FEMIdent
	{
		public FEMIdent(bool bySection, int index)
		{
			BySection = bySection;
			Index = index;
		}

		public bool BySection { get; }

		public int Index { get; }
	}
}
