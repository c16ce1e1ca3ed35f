/*
 * Describes, through a fluent builder, how each editable member of a ShapeThinWalledSigma appears
 * in a property grid: its group, name and tooltip, length unit and value check. Setup receives a
 * builder for this shape type and registers one chained entry per member. Every name and tooltip
 * is read from the shared resource class through a lambda, so the text is fetched when requested
 * rather than when Setup runs.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using ResMprl = SyneLin.WsLibCssService.Properties.Resources;
using PrideZa.PropertyGrid.Toolkit.Units;

using TypeUnit = SyneLin.Common.TypeUnit;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	internal class ShapeThinWalledSigmaResource : ICssShapeResource<ShapeThinWalledSigma>
	{
		public void Setup(PGBuilder<ShapeThinWalledSigma> builder)
		{
			// MirrorZ sits in the general group and, unlike the geometry members, gets no unit and
			// no value check.
			builder.AddProperty(x => x.MirrorZ)
				.WithGroup(SharedCssModelResource.GeneralGroup)
				.WithName(() => ResMprl.CssMirrorZ)
				.WithTooltip(() => ResMprl.CssMirrorZ);

			builder.AddProperty(x => x.Height)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.Height)
				.WithTooltip(() => ResMprl.Height)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);

			builder.AddProperty(x => x.Width)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.Width)
				.WithTooltip(() => ResMprl.Width)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);

			// Lip is checked against a bound computed from the same shape rather than a fixed
			// number: with Thickness 2 and Radius 3 the bound is 5.
			builder.AddProperty(x => x.Lip)
			   .WithGroup(SharedCssModelResource.GeometryGroup)
			   .WithName(() => ResMprl.Lip)
			   .WithTooltip(() => ResMprl.Lip)
			   .WithUnit(TypeUnit.LENGTH)
			   .CssShouldBeGreaterThan(x => x.Thickness + x.Radius);

			builder.AddProperty(x => x.Thickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.Thickness)
				.WithTooltip(() => ResMprl.Thickness)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);

			builder.AddProperty(x => x.Radius)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.InnerRadius)
				.WithTooltip(() => ResMprl.InnerRadius)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);

			builder.AddProperty(x => x.MidWebHeight)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.MidWebHeight)
				.WithTooltip(() => ResMprl.MidWebHeight)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);

			// EdgeWebPartHeight uses the same Thickness + Radius bound as Lip, so changing either
			// of those two members moves the limit for both entries at once.
			builder.AddProperty(x => x.EdgeWebPartHeight)
			   .WithGroup(SharedCssModelResource.GeometryGroup)
			   .WithName(() => ResMprl.EdgeWebPartHeight)
			   .WithTooltip(() => ResMprl.EdgeWebPartHeight)
			   .WithUnit(TypeUnit.LENGTH)
			   .CssShouldBeGreaterThan(x => x.Thickness + x.Radius);

			builder.AddProperty(x => x.WebFoldDepth)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.WebFoldDeep)
				.WithTooltip(() => ResMprl.WebFoldDeep)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);
		}
	}
}
