using System;
namespace PrideZa.UserMprl.Infrastructure.Entities
{
	/// <summary>
	/// Base class for all entities
	/// </summary>
	public abstract class EntityBase
	{
		/// <summary>
		/// Id prop for mapping db
		/// </summary>
		public virtual Guid Id { get; set; }
	}
}
