namespace PrideZa.UserMprl.Infrastructure.Entities
{
	/// <summary>
	/// Represent MPRL cross section
	/// </summary>
	public class CrossSection : EntityBase
	{
		/// <summary>
		/// MPRL Table
		/// </summary>
		public required Table Table { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Shape
		/// </summary>
		public required Shape Shape { get; set; }

		/// <summary>
		/// Reference to the parent CrossSection
		/// </summary>
		public CrossSectionRef? Parent { get; set; }
	}
}
