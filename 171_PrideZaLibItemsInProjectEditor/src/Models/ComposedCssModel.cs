/*
 * Models a composed cross-section whose shape wraps a component shape, and names it as the outer
 * shape's default name followed by a bracketed inner name.
 */
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService.Models;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Models;

public class ComposedCssModel<T, TComponent> : AbstractCssModel, ICssModelComposed where T : ShapeComposed<TComponent>, ICssShape where TComponent : ICssShape
{
	/// <summary>
	/// The slots for the materials in the materials array.
	/// </summary>
	public static MaterialSlotType[] MaterialSlots { get; } = ShapeId.GetMaterialSlots(typeof(TComponent));
	
	public required T Shape { get; set; }
	public override ICssShape ShapeObj => Shape;

	public required CssRefNamed Component { get; set; }

	/// <summary>
	/// Example: outer default "X" with component "Y" gives "X(Y)".
	/// </summary>
	protected override string GetDefaultName(CssStringFormatter formatter)
	{
		// Without a linked component, the subshape's own default name fills the brackets.
		if (Component is null)
		{
			return ShapeObj.GetDefaultName(formatter) + "(" + Shape.Subshape.GetDefaultName(formatter) + ")";
		}

		return ShapeObj.GetDefaultName(formatter) + "(" + Component.Name + ")";
	}
}
