using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeSteelWeldedIResource : ICssShapeResourceEx<ShapeSteelWeldedI>
	{
		public void Setup(PGBuilder<ShapeSteelWeldedI> builder)
		{
			// Height counts the flange thickness twice. Setting it keeps FlangeThickness and
			// recomputes WebHeight: a height of 0.4 with 0.02 flanges gives a WebHeight of 0.36.
			builder.AddProperty(x => x.WebHeight + (2 * x.FlangeThickness))
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Height)
				.WithTooltip(() => Resources.Height)
				.WithSetter((instance, value) => instance with
				{
					WebHeight = (double)value - (2 * instance.FlangeThickness),
				})
				.WithAutomationId("height")
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(model => 0.001,
					e => Resources.SmallHeight, false, null);

			// A thickness change affects both flanges, so WebHeight moves by twice the difference
			// to hold the height. With a web of 0.3 and the flange going from 0.02 to 0.025, the
			// web becomes 0.29 and the height stays at 0.34.
			builder.AddProperty(x => x.FlangeThickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.FlangeThickness)
				.WithTooltip(() => Resources.FlangeThickness)
				.WithSetter((x, value) => x with
				{
					FlangeThickness = (double)value,
					WebHeight = x.WebHeight - (2 * ((double)value - x.FlangeThickness)),
				})
				.WithAutomationId("flangeThickness")
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);

			builder.AddProperty(x => x.FlangeWidth)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.FlangeWidth)
				.WithTooltip(() => Resources.FlangeWidth)
				.WithAutomationId("flangeWidth")
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(model => 0.001,
					e => Resources.SmallWidth, false, null);

			builder.AddProperty(x => x.WebPlateThickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.WebThickness)
				.WithTooltip(() => Resources.WebThickness)
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);
		}

		/// <summary>
		/// These are the same two weld rows as for the asymmetric shape, each replacing one weld
		/// member in a copy of the model.
		/// </summary>
		public void Setup(PGBuilder<CssModel<ShapeSteelWeldedI>> builder)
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
