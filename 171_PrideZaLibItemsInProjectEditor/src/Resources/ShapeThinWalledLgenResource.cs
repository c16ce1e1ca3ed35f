/*
 * Sets up the property-grid entries for a general thin-walled L shape. Two mirror switches go in
 * the general group. Rotation, two lengths, thickness, an angle and the inner radius go in the
 * geometry group. Lengths get the default unit and a 0.001 minimum, while rotation and angle use
 * the angle unit.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.LibItemsInProjectEditor.CssControl;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using System;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeThinWalledLgenResource : ICssShapeResource<ShapeThinWalledLgen>
	{
		public void Setup(PGBuilder<ShapeThinWalledLgen> builder)
		{
			builder.AddProperty(x => x.MirrorY)
				.WithGroup(SharedCssModelResource.GeneralGroup)
				.WithName(() => Resources.CssMirrorY)
				.WithTooltip(() => Resources.CssMirrorY);
			builder.AddProperty(x => x.MirrorZ)
				.WithGroup(SharedCssModelResource.GeneralGroup)
				.WithName(() => Resources.CssMirrorZ)
				.WithTooltip(() => Resources.CssMirrorZ);

			// Rotation has an angle unit but no bounds, so this class places no limit on its
			// value.
			builder.AddProperty(x => x.Rotation)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Rotation)
				.WithTooltip(() => Resources.Rotation)
				.WithUnit(TypeUnit.Angle);

			// Height and Width are shown under the vertical and horizontal leg-length resource
			// names rather than as height and width.
			builder.AddProperty(x => x.Height)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.VerticalLegLength)
				.WithTooltip(() => Resources.VerticalLegLength)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
			builder.AddProperty(x => x.Width)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.HorizontalLegLength)
				.WithTooltip(() => Resources.HorizontalLegLength)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
			builder.AddProperty(x => x.Thickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Thickness)
				.WithTooltip(() => Resources.Thickness)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
			// Angle has two checks on the same property, with bounds 0 and Math.PI, so in radians
			// it must lie between zero and a half turn. For example, 3.2 fails the upper check
			// while 1.57 passes both.
			builder.AddProperty(x => x.Angle)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Angle)
				.WithTooltip(() => Resources.Angle)
				.WithUnit(TypeUnit.Angle)
				.CssShouldBeGreaterThan(_ => 0, false, Units.Angle)
				.CssShouldBeLessThan(_ => Math.PI, false, Units.Angle);
			builder.AddProperty(x => x.Radius)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.InnerRadius)
				.WithTooltip(() => Resources.InnerRadius)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
		}
	}
}
