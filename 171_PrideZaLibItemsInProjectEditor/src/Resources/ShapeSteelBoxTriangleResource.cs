/*
 * Sets up how a triangular steel box section is edited in a property grid. One Setup registers a
 * mirror flag in the general group, plus the geometry fields with length units and lower bounds.
 * The other registers three welds on the wrapping model. Unlike the flanged box, Height here is
 * edited directly, with no derived total.
 */
using SyneLin.Common;
using PrideZa.LibItemsInProjectEditor.Resources;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using Properties = SyneLin.WsLibCssService.Properties;

	internal class ShapeSteelBoxTriangleResource : ICssShapeResourceEx<ShapeSteelBoxTriangle>
	{
		public void Setup(PGBuilder<ShapeSteelBoxTriangle> builder)
		{
			// MirrorY has no unit or validator and sits in the general group, apart from the
			// dimensions.
			builder.AddProperty(x => x.MirrorY, string.Empty)
				.WithGroup(SharedCssModelResource.GeneralGroup)
				.WithName(() => Properties.Resources.CssMirrorY)
				.WithTooltip(() => Properties.Resources.CssMirrorY);

			builder.AddProperty(x => x.Height, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.Height)
				.WithTooltip(() => Properties.Resources.Height)
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(_ => 0.001, e => Properties.Resources.SmallHeight);

			builder.AddProperty(x => x.Width, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.Width)
				.WithTooltip(() => Properties.Resources.Width)
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(_ => 0.001, e => Properties.Resources.SmallWidth);

			// The thicknesses use the shared minimum-value check at 0.001, while Height and Width
			// use ShouldBeHigherThan with their own messages.
			builder.AddProperty(x => x.FlangeThickness, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.FlangeThickness)
				.WithTooltip(() => Properties.Resources.FlangeThickness)
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);

			builder.AddProperty(x => x.WebThickness, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.WebThickness)
				.WithTooltip(() => Properties.Resources.WebThickness)
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);

			// No validator is attached to WebDistance here. In the flanged box, by contrast, it is
			// capped by flange width and web thickness.
			builder.AddProperty(x => x.WebDistance, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.Distance)
				.WithTooltip(() => Properties.Resources.Distance)
				.WithUnit(TypeUnit.Length);
		}

		/// <summary>
		/// This shape has a single bottom weld, so the indices run from 1 to 3. Each setter returns
		/// a copy of the model with only that weld replaced.
		/// </summary>
		public void Setup(PGBuilder<CssModel<ShapeSteelBoxTriangle>> builder)
		{
			WeldBuilder.AddWeld(builder, 1, x => x.TopLeft, (x, y) => x with { TopLeft = y })
				.WithName(() => Properties.Resources.TopFlangeLeftWebWeld)
                .WithTooltip(() => Properties.Resources.TopFlangeLeftWebWeldTT);

			WeldBuilder.AddWeld(builder, 2, x => x.TopRight, (x, y) => x with { TopRight = y })
				.WithName(() => Properties.Resources.TopFlangeRightWebWeld)
                .WithTooltip(() => Properties.Resources.TopFlangeRightWebWeldTT);

			WeldBuilder.AddWeld(builder, 3, x => x.Bottom, (x, y) => x with { Bottom = y })
				.WithName(() => Properties.Resources.BottomFlangeWebWeld)
                .WithTooltip(() => Properties.Resources.BottomFlangeWebWeldTT);
		}
	}
}
