/*
 * Wraps a typed shape so the non-generic base can reach it through ShapeObj and get its default
 * name from that shape.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.UserMprl.CssData;

namespace PrideZa.UserMprl.Models
{
	public class CssModel<T> : AbstractCssModel
		where T : ICssShape
	{
		public required T Shape { get; set; }

		/// <summary>
		/// Each closed type CssModel&lt;T&gt; computes this once and shares it across all its
		/// instances.
		/// </summary>
		public static MaterialSlotType[] MaterialSlots { get; } = ShapeId.GetMaterialSlots(typeof(T));

		public override ICssShape ShapeObj => Shape;

		protected override string GetDefaultName(CssStringFormatter formatter)
		{
			return ShapeObj.GetDefaultName(formatter);
		}
	}
}
