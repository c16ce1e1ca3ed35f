/*
 * Sets up the property-grid editors for a ShapeSteelBoxDelta section. The first Setup registers
 * the general and geometry properties and the alignment combobox, all in length units except
 * MirrorY and the alignment. The second Setup registers the four web-to-flange welds on the
 * wrapping CssModel. Every setter returns a new record through a with expression rather than
 * mutating the shape, and the flange-thickness setters adjust WebHeight so the derived total
 * height stays coupled to it.
 */
using PrideZa.UserMprl.Models;
using PrideZa.PropertyGrid.Types;
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using System;
using System.Linq;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Toolkit.Units;
using SyneLin.Common;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeSteelBoxDeltaResource : ICssShapeResourceEx<ShapeSteelBoxDelta>
	{
		public void Setup(PGBuilder<ShapeSteelBoxDelta> builder)
		{
			builder
		   .AddProperty(x => x.MirrorY, "")
		   .WithGroup(SharedCssModelResource.GeneralGroup)
		   .WithName(() => Resources.CssMirrorY)
		   .WithTooltip(() => Resources.CssMirrorY);

			// Height is not stored; the grid shows WebHeight plus both flange thicknesses. The
			// setter keeps the flanges and gives the remainder to the web. For example, flanges of
			// 0.02 each and an entered height of 0.5 give WebHeight 0.46. The lower bound of 0.001
			// applies to this total.
			builder.AddProperty(x => x.WebHeight + x.TopFlangeThickness + x.BottomFlangeThickness, "")
		   .WithGroup(SharedCssModelResource.GeometryGroup)
		   .WithName(() => Resources.Height)
		   .WithTooltip(() => Resources.Height)
				.WithSetter((x, value) => x with
				{
					WebHeight = (double)value - x.TopFlangeThickness - x.BottomFlangeThickness
				})
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(model => 0.001, e => Resources.SmallHeight, false, null);
			
			// The setter shifts WebHeight by the old thickness minus the new one, so the total
			// height stays fixed. For example, web 0.46 and a top flange going from 0.02 to 0.03
			// give web 0.45, and the total stays 0.5.
			builder
				.AddProperty(x => x.TopFlangeThickness, "")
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

			builder
				.AddProperty(x => x.TopFlangeWidth, "")
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.TopFlangeWidth)
				.WithTooltip(() => Resources.TopFlangeWidth)
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(model => 0.001, e => Resources.SmallWidth, false, null);

			// This mirrors the top flange setter: the change in bottom thickness is taken from
			// WebHeight, so the total height is unchanged.
			builder
				.AddProperty(x => x.BottomFlangeThickness, "")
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

			builder
				.AddProperty(x => x.BottomFlangeWidth, "")
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.BottomFlangeWidth)
				.WithTooltip(() => Resources.BottomFlangeWidth)
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(model => 0.001, e => Resources.SmallWidth, false, null);

			builder
				.AddProperty(x => x.WebPlateThickness, "")
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.WebThickness)
				.WithTooltip(() => Resources.WebThickness)
				.WithUnit(TypeUnit.Length)
				.WithCssMinValueValidation(0.001);

			builder
				.AddProperty(x => x.WebDistance, "")
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Distance)
				.WithTooltip(() => Resources.Distance)
				.WithUnit(TypeUnit.Length);

			// The getter builds a fresh combobox from the current enum value on each read. The
			// setter maps the chosen option back through its display text.
			builder
				.AddProperty(x => GetAlignmentCombobox(x.Alignment), "")
				.WithSetter((x, value) =>
				{
					// The chosen option's DisplayValue is parsed as a BoxAlignment name. This
					// works only because GetAlignmentCombobox uses ToString() for the display
					// text.
					if (value is ComboboxPropertyValue<object, string> comboboxPropertyValue &&
						Enum.TryParse(typeof(ShapeSteelBoxDelta.BoxAlignment), comboboxPropertyValue.SelectedOption.DisplayValue, out var alignment))
					{
						return x with { Alignment = (ShapeSteelBoxDelta.BoxAlignment)alignment };
					}

					// If the value is not this combobox type, or the text names no alignment, the
					// shape is returned unchanged.
					return x;
				})
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Alignment)
				.WithTooltip(() => Resources.Alignment);
		}

		private static ComboboxPropertyValue<object, string> GetAlignmentCombobox(ShapeSteelBoxDelta.BoxAlignment boxAlignment)
		{
			var selectedItem = new ComboboxPropertyOption<object, string>(boxAlignment, boxAlignment.ToString());
			// The options list every BoxAlignment member, each pairing the boxed enum value with
			// its name.
			var options = Enum.GetValues(typeof(ShapeSteelBoxDelta.BoxAlignment)).Cast<ShapeSteelBoxDelta.BoxAlignment>().Select(item => new ComboboxPropertyOption<object, string>((object)item, item.ToString())).ToArray();

			return new ComboboxPropertyValue<object, string>(selectedItem, options);
		}

		public void Setup(PGBuilder<CssModel<ShapeSteelBoxDelta>> builder)
		{
			// Each weld gets an index (1 to 4), a getter, and a with-based setter on the CssModel
			// record.
			builder.AddWeld(1, x => x.TopLeft, (x, y) => x with { TopLeft = y }).WithName(() => Resources.TopFlangeLeftWebWeld).WithTooltip(() => Resources.TopFlangeLeftWebWeldTT);
			builder.AddWeld(2, x => x.TopRight, (x, y) => x with { TopRight = y }).WithName(() => Resources.TopFlangeRightWebWeld).WithTooltip(() => Resources.TopFlangeRightWebWeldTT);
			builder.AddWeld(3, x => x.BottomLeft, (x, y) => x with { BottomLeft = y }).WithName(() => Resources.BottomFlangeLeftWebWeld).WithTooltip(() => Resources.BottomFlangeLeftWebWeldTT);
			builder.AddWeld(4, x => x.BottomRight, (x, y) => x with { BottomRight = y }).WithName(() => Resources.BottomFlangeRightWebWeld).WithTooltip(() => Resources.BottomFlangeRightWebWeldTT);
		}
	}
}
