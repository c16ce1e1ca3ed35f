using System.Collections.Generic;
using GALVENO.StructModel.Loading;

namespace GALVENO.StructModel
{
	/// <summary>
	/// What the dangerous combinations are searched for: the result items (forces, their kinds)
	/// whose extremes count.
	/// </summary>
	public interface IDangerousCombiSetup
	{
		IList<DangerousItem> Items { get; }

		/// <summary>
		/// Adds an item once.
		/// </summary>
		void Add(DangerousItem item);

		bool CanChangeZeroMinMax { get; set; }

		bool CalcCombiForStage { get; set; }
	}
}
