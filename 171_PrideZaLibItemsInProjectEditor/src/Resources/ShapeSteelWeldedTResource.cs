/*
 * Sets up property-grid editing for a welded T shape. The first Setup adds a mirror switch and
 * geometry rows to the shape record, and the second adds a single flange weld row to the model
 * around it. Height is derived from the web and the one flange, and the explicit setters return
 * with copies.
 */
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeSteelWeldedTResource : ICssShapeResourceEx<ShapeSteelWeldedT>
	{
		public void Setup(PGBuilder<ShapeSteelWeldedT> builder)
		{
			// MirrorY sits in the general group, apart from the geometry rows, and has no unit or
			// validator.
			builder.AddProperty(x => x.MirrorY)
				.WithGroup(SharedCssModelResource.GeneralGroup)
				.WithName(() => Resources.CssMirrorY)
				.WithTooltip(() => Resources.CssMirrorY);

			// Only one flange adds to the height here. Setting the height to 0.3 with a 0.02
			// flange gives a WebHeight of 0.28.
			builder.AddProperty(x => x.WebHeight + x.FlangeThickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Height)
				.WithTooltip(() => Resources.Height)
				.WithSetter((x, value) => x with
				{
					WebHeight = (double)value - x.FlangeThickness,
				})
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(model => 0.001,
					e => Resources.SmallHeight, false, null);

			// Changing the flange thickness moves WebHeight by the opposite amount, so the total
			// height stays where it was.
			builder.AddProperty(x => x.FlangeThickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.FlangeThickness)
				.WithTooltip(() => Resources.FlangeThickness)
				.WithSetter((x, value) => x with
				{
					FlangeThickness = (double)value,
					WebHeight = x.WebHeight - (double)value + x.FlangeThickness,
				})
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);

			builder.AddProperty(x => x.FlangeWidth)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.FlangeWidth)
				.WithTooltip(() => Resources.FlangeWidth)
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

		public void Setup(PGBuilder<CssModel<ShapeSteelWeldedT>> builder)
		{
			// There is only one weld row: it reads the Flange member and writes back a copy of the
			// model with only that member replaced.
			builder.AddWeld(1, x => x.Flange, (x, y) => x with { Flange = y })
				.WithName(() => Resources.Flange)
				.WithTooltip(() => Resources.Flange);
		}
	}
}
