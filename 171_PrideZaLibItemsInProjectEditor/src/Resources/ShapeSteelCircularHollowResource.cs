/*
 * Registers the diameter and wall thickness of a circular hollow section in a property grid. The
 * diameter gets a lower bound that depends on the current thickness: GetHeightLowerBound reads
 * Thickness from the model handed to the validator and adds twice that thickness to a fixed
 * minimum inner diameter.
 */
namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using SyneLin.Common;
	using SyneLin.WsLibCssService.Properties;
	using PrideZa.PropertyGrid.Builder;
	using PrideZa.PropertyGrid.Toolkit.Units;
	using PrideZa.PropertyGrid.Toolkit.Validators;
	using PrideZa.UserMprl.CssData;

	/// <summary>
	/// Arguments of styles for CircularHollow shape.
	/// </summary>
	internal class ShapeSteelCircularHollowResource : ICssShapeResource<ShapeSteelCircularHollow>
	{
		// lower bound for inner diameter
		private const double _minInnerDiameter = 0.007;

		public void Setup(PGBuilder<ShapeSteelCircularHollow> builder)
		{
			// unitType exists only to turn the fixed minimum into message text, dividing it by
			// Koef and appending ShortCut.
			var unitType = new UnitData()
			{
				Type = TypeUnit.Length
			};

			// The message names the inner radius and quotes the fixed minimum, not the
			// thickness-dependent bound that is passed to ShouldBeHigherThan.
			builder
				.AddProperty(geom => geom.Diameter).WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Diameter)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Height)
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(GetHeightLowerBound, e => string.Format(SyneLin.WsLibCssService.Properties.Resources.ValueGreaterThan, SyneLin.WsLibCssService.Properties.Resources.InnerRadius,
					$"{_minInnerDiameter / unitType.Koef} {unitType.ShortCut}"))
				.WithTestCssSteelDimensions()
				;
			builder
				.AddProperty(geom => geom.Thickness).WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)
				.WithUnit(TypeUnit.Length)
				.WithTestCssSteelDimensions();
		}

		/// <summary>
		/// Example: Thickness 0.01 gives 0.01 * 2 + 0.007 = 0.027 as the bound. Any model that is
		/// not an ICssModel whose ShapeObj is a ShapeSteelCircularHollow, including null, yields
		/// 0.007 alone.
		/// </summary>
		private double GetHeightLowerBound(object model)
		{
			if (model is PrideZa.CssDialogService.Models.ICssModel && ((PrideZa.CssDialogService.Models.ICssModel)model).ShapeObj is ShapeSteelCircularHollow shapeSteel)
			{
				var thickness = shapeSteel.Thickness;

				return thickness * 2 + _minInnerDiameter;
			}

			return _minInnerDiameter;
		}
	}
}
