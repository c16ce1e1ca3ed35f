using System.ComponentModel.DataAnnotations.Schema;
using System;

namespace PrideZa.UserMprl.Infrastructure.Entities
{
	/// <summary>
	/// Reference to the cross section
	/// </summary>
	[ComplexType]
	public class CrossSectionRef
	{
		/// <summary>
		/// CssId (nullable - in future user table can be extended to the same create structure as MPRL table. Currently user css are in one just table.)
		/// </summary>
		public Guid? UserCssId { get; set; }

		/// <summary>
		/// Name of the cross section in MPRL.
		/// </summary>
		public string? MprlElementName { get; set; }

		/// <summary>
		/// Id of the cross section table in Mprl
		/// </summary>
		public Guid? MprlTableId { get; set; }
	}
}
