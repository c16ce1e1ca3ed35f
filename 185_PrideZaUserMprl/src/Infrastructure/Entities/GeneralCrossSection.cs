using System.Collections.Generic;
namespace PrideZa.UserMprl.Infrastructure.Entities
{
	/// <summary>
	/// General cross section entity
	/// </summary>
	public class GeneralCrossSection : EntityBase
	{
		/// <summary>
		/// Name
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Parts
		/// </summary>
		public required List<GeneralCrossSectionPart> Parts { get; set; } = [];
	}
}
