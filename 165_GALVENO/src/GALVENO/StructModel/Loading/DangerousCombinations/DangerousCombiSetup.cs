namespace GALVENO.StructModel.Loading.DangerousCombinations
{
	using System.Collections.Generic;

	/// <summary>
	/// The items a search of dangerous combinations looks for, each once, in the order added.
	/// </summary>
	public class DangerousCombiSetup : IDangerousCombiSetup
	{
		private readonly List<DangerousItem> items = new List<DangerousItem>();

		public IList<DangerousItem> Items => items;

		public void Add(DangerousItem item)
		{
			if (!items.Contains(item))
			{
				items.Add(item);
			}
		}

		/// <summary>
		/// Kept for the callers that set it; the search reads no rule from it (no file shows one).
		/// </summary>
		public bool CanChangeZeroMinMax { get; set; }

		/// <summary>
		/// Kept for the callers that set it; the model has no construction stages, so the
		/// combinations are those of phase 0.
		/// </summary>
		public bool CalcCombiForStage { get; set; }
	}
}
