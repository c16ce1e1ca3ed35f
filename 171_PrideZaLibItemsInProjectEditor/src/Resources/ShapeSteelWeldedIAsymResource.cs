using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeSteelWeldedIAsymResource : ICssShapeResourceEx<ShapeSteelWeldedIAsym>
	{
		public void Setup(PGBuilder<ShapeSteelWeldedIAsym> builder)
		{
			// Height is not stored: it is the web plus both flanges, and setting it puts the whole
			// change into WebHeight. For example, with flanges of 0.02 and 0.015, a new height of
			// 0.4 gives a WebHeight of 0.365.
			builder.AddProperty(x => x.WebHeight + x.TopFlangeThickness + x.BottomFlangeThickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Height)
				.WithTooltip(() => Resources.Height)
				.WithSetter((x, value) => x with
				{
					WebHeight = (double)value - x.TopFlangeThickness - x.BottomFlangeThickness,
				})
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(model => 0.001,
					e => Resources.SmallHeight, false, null);
			
			// Changing the top flange shifts WebHeight by the opposite amount, so the total height
			// stays fixed. With a web of 0.3, a bottom flange of 0.015 and the top flange going
			// from 0.02 to 0.03, the web becomes 0.29 and the height stays at 0.335.
			builder.AddProperty(x => x.TopFlangeThickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.TopFlangeThickness)
				.WithTooltip(() => Resources.TopFlangeThickness)
				.WithSetter((x, value) => x with
				{
					TopFlangeThickness = (double)value,
					WebHeight = x.WebHeight - (double)value + x.TopFlangeThickness,
				})
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);
			builder.AddProperty(x => x.TopFlangeWidth)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.TopFlangeWidth)
				.WithTooltip(() => Resources.TopFlangeWidth)
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(model => 0.001, e => Resources.SmallWidth,
					false, null);
			

			// The bottom flange thickness uses the same compensation as the top flange, so a
			// change here also leaves the total height unchanged.
			builder.AddProperty(x => x.BottomFlangeThickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.BottomFlangeThickness)
				.WithTooltip(() => Resources.BottomFlangeThickness)
				.WithSetter((x, value) => x with
				{
					BottomFlangeThickness = (double)value,
					WebHeight = x.WebHeight - (double)value + x.BottomFlangeThickness,
				})
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);
			
			builder.AddProperty(x => x.BottomFlangeWidth)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.BottomFlangeWidth)
				.WithTooltip(() => Resources.BottomFlangeWidth)
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(model => 0.001, e => Resources.SmallWidth,
					false, null);

			
			builder.AddProperty(x => x.WebPlateThickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.WebThickness)
				.WithTooltip(() => Resources.WebThickness)
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);
		}

		/// <summary>
		/// Welds are edited on the wrapping model, not on the shape. Each row reads the TopFlange
		/// or BottomFlange weld and writes back a copy of the model with only that member replaced.
		/// </summary>
		public void Setup(PGBuilder<CssModel<ShapeSteelWeldedIAsym>> builder)
		{
			builder.AddWeld(1, x => x.TopFlange, (x, y) => x with { TopFlange = y })
				.WithName(() => Resources.TopFlangeWebWeld)
				.WithTooltip(() => Resources.TopFlangeWebWeldTT);
			builder.AddWeld(2, x => x.BottomFlange, (x, y) => x with { BottomFlange = y })
				.WithName(() => Resources.BottomFlangeWebWeld)
				.WithTooltip(() => Resources.BottomFlangeWebWeldTT);
		}
	}
}
