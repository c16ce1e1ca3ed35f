using System;
namespace PrideZa.UserMprl.Infrastructure.Entities
{
	/// <summary>
	/// Category of shapes.
	/// </summary>
	public class Table : EntityBase
	{
		/// <summary>
		/// Name of the table. Unique index.
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Cross section shape ID (not part of primary Key). Table do not mix different shapes.
		/// </summary>
		public required Guid ShapeId { get; set; }
	}
}
