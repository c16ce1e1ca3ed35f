/*
 * Registers a solid round bar's diameter and discretisation angle in a property grid. The diameter
 * must exceed a fixed constant, and the angle must pass ShouldBePositive.
 */
namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using SyneLin.Common;
	using PrideZa.PropertyGrid.Builder;
	using PrideZa.PropertyGrid.Toolkit.Units;
	using PrideZa.PropertyGrid.Toolkit.Validators;
	using PrideZa.UserMprl.CssData;
	using SyneLin.WsLibCssService.Properties;

	/// <summary>
	/// Arguments of styles for SteelRound shape.
	/// </summary>
	internal class ShapeSteelRoundResource : ICssShapeResource<ShapeSteelRound>
	{
		// lower bound for diameter
		private const double _minDiameter = 0.006;

		public void Setup(PGBuilder<ShapeSteelRound> builder)
		{
			// Used only to format the error text: the fixed minimum is divided by Koef and
			// followed by ShortCut.
			var unitType = new UnitData()
			{
				Type = TypeUnit.Length
			};

			// The bound lambda ignores the model, so the limit is always _minDiameter. The message
			// fills ValueGreaterThan with the value e handed to it and the formatted minimum.
			builder
				.AddProperty(geom => geom.Diameter).WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => SyneLin.WsLibCssService.Properties.Resources.Diameter)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Diameter)
				.WithUnit(TypeUnit.Length)
				.ShouldBeHigherThan(_ => _minDiameter, e => string.Format(SyneLin.WsLibCssService.Properties.Resources.ValueGreaterThan, e, 
					$"{_minDiameter / unitType.Koef} {unitType.ShortCut}"))
				.WithTestCssSteelDimensions();
			builder
				.AddProperty(geom => geom.DiscretisationAngle).WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => SyneLin.WsLibCssService.Properties.Resources.DiscretisationAngle)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.DiscretisationAngle)
				.ShouldBePositive()
				.WithUnit(TypeUnit.Angle);
		}
	}
}
