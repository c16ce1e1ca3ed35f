namespace PrideZa.UserMprl.Infrastructure.Entities
{
	/// <summary>
	/// Composed Cross Section
	/// </summary>
	public class ComposedCrossSection : EntityBase
	{
		/// <summary>
		/// Name
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Shape database entity, stored in Db
		/// </summary>
		public required Shape Shape { get; set; }

		/// <summary>
		/// CrossSection from the base MPRL table
		/// </summary>
		public required CrossSectionRef Component { get; set; } // serialize section Id only, resolve in the process
	}
}
