namespace PrideZa.BIM.Common
{
	using System.Collections.Generic;

	/// <summary>
	/// SorterData class.
	/// </summary>
	public sealed class SorterData
	{
		/// <summary>
		/// Gets or sets members.
		/// </summary>
		public IEnumerable<Member> Members { get; set; }

		/// <summary>
		/// Gets or sets plates.
		/// </summary>
		public IEnumerable<Plate> Plates { get; set; }

		/// <summary>
		/// Gets or sets welds.
		/// </summary>
		public IEnumerable<Weld> Welds { get; set; }

		/// <summary>
		/// Gets or sets fasteners.
		/// </summary>
		public IEnumerable<FastenerGrid> Fasteners { get; set; }
	}
}
