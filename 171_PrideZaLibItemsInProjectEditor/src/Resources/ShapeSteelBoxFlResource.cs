/*
 * Sets up how a flanged steel box section is edited in a property grid. One Setup registers the
 * shape's geometry fields with length units and lower bounds. The other registers four welds on
 * the wrapping model. The height field shows and edits the overall depth, while the shape stores
 * only the part between the flanges, so the flange setters adjust it to keep that overall depth
 * unchanged.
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

	internal class ShapeSteelBoxFlResource : ICssShapeResourceEx<ShapeSteelBoxFl>
	{
		public void Setup(PGBuilder<ShapeSteelBoxFl> builder)
		{
			// The grid shows the web height plus both flange thicknesses. The setter subtracts the
			// current flange thicknesses before storing, so entering 300 with flanges of 20 and 15
			// stores Height 265.
			builder.AddProperty(x => x.Height + x.TopFlangeThickness + x.BottomFlangeThickness, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.Height)
				.WithTooltip(() => Properties.Resources.Height)
				.WithSetter((x, value) => x with { Height = (double)value - x.TopFlangeThickness - x.BottomFlangeThickness })
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(_ => 0.001, e => Properties.Resources.SmallHeight);

			// The setter moves the thickness change into Height so the overall height stays fixed.
			// For example, with Height 260 and top flange 20, entering 30 stores Height 250.
			builder.AddProperty(x => x.TopFlangeThickness, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.TopFlangeThickness)
				.WithTooltip(() => Properties.Resources.TopFlangeThickness)
				.WithSetter((x, value) => x with { Height = x.Height - (double)value + x.TopFlangeThickness, TopFlangeThickness = (double)value })
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);

			builder.AddProperty(x => x.TopFlangeWidth, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.TopFlangeWidth)
				.WithTooltip(() => Properties.Resources.TopFlangeWidth)
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(_ => 0.001, e => Properties.Resources.SmallWidth);

			// This uses the same compensation as the top flange, so changing either flange
			// thickness leaves the displayed overall height as it was.
			builder.AddProperty(x => x.BottomFlangeThickness, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.BottomFlangeThickness)
				.WithTooltip(() => Properties.Resources.BottomFlangeThickness)
				.WithSetter((x, value) => x with { Height = x.Height - (double)value + x.BottomFlangeThickness, BottomFlangeThickness = (double)value })
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);

			builder.AddProperty(x => x.BottomFlangeWidth, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.BottomFlangeWidth)
				.WithTooltip(() => Properties.Resources.BottomFlangeWidth)
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(_ => 0.001, e => Properties.Resources.SmallWidth);

			builder.AddProperty(x => x.WebThickness, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.WebThickness)
				.WithTooltip(() => Properties.Resources.WebThickness)
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);

			// The upper bound is taken from the current model on each check by
			// GetHeightUpperBound, so it follows later edits to bottom flange width and web
			// thickness.
			builder.AddProperty(x => x.WebDistance, string.Empty)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Properties.Resources.IDistance)
				.WithTooltip(() => Properties.Resources.IDistance)
				.WithUnit(TypeUnit.Length)
				.ShouldBeLowerThan(GetHeightUpperBound, e => Properties.Resources.IDistanceTooLarge);
		}

		/// <summary>
		/// The bound is the bottom flange width minus two web thicknesses, for example 200 − 2×10 =
		/// 180. If the object passed in is not a CssModel of this shape, the fixed bound 20.001 is
		/// returned.
		/// </summary>
		private double GetHeightUpperBound(object model)
		{
			if (model is CssModel<ShapeSteelBoxFl> cssModel)
			{
				return cssModel.Shape.BottomFlangeWidth - 2* cssModel.Shape.WebThickness;
			}
			return 20.001;
		}

		/// <summary>
		/// Welds belong to the wrapping CssModel, not the shape. Each entry gets an index from 1 to
		/// 4, a getter, and a setter that returns a copy with only that weld replaced.
		/// </summary>
		public void Setup(PGBuilder<CssModel<ShapeSteelBoxFl>> builder)
		{
			WeldBuilder.AddWeld(builder, 1, x => x.TopLeft, (x, y) => x with { TopLeft = y })
				.WithName(() => Properties.Resources.TopFlangeLeftWebWeld)
                .WithTooltip(() => Properties.Resources.TopFlangeLeftWebWeldTT);

			WeldBuilder.AddWeld(builder, 2, x => x.TopRight, (x, y) => x with { TopRight = y })
				.WithName(() => Properties.Resources.TopFlangeRightWebWeld)
                .WithTooltip(() => Properties.Resources.TopFlangeRightWebWeldTT);

			WeldBuilder.AddWeld(builder, 3, x => x.BottomLeft, (x, y) => x with { BottomLeft = y })
				.WithName(() => Properties.Resources.BottomFlangeLeftWebWeld)
                .WithTooltip(() => Properties.Resources.BottomFlangeLeftWebWeldTT);

			WeldBuilder.AddWeld(builder, 4, x => x.BottomRight, (x, y) => x with { BottomRight = y })
				.WithName(() => Properties.Resources.BottomFlangeRightWebWeld)
                .WithTooltip(() => Properties.Resources.BottomFlangeRightWebWeldTT);
		}
	}
}
