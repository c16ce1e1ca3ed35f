/*
 * Sets up the property-grid entries for a thin-walled regular polygon: radius, vertices, thickness
 * and fold radius, all in the geometry group. Each is labelled and tooltipped from one resource
 * entry.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.LibItemsInProjectEditor.CssControl;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeThinWalledRegPolygonResource : ICssShapeResource<ShapeThinWalledRegPolygon>
	{
		public void Setup(PGBuilder<ShapeThinWalledRegPolygon> builder)
		{
			// Radius uses a 0.005 minimum, higher than the 0.001 used for Thickness and
			// FoldRadius.
			builder.AddProperty(x => x.Radius)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Radius)
				.WithTooltip(() => Resources.Radius)
				.WithUnit()
				.WithCssMinValueValidation(0.005);
			// Vertices gets no unit or validation here, so it is shown and edited as its raw
			// value.
			builder.AddProperty(x => x.Vertices)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Vertices)
				.WithTooltip(() => Resources.Vertices);
			builder.AddProperty(x => x.Thickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Thickness)
				.WithTooltip(() => Resources.Thickness)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
			builder.AddProperty(x => x.FoldRadius)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.FoldRadius)
				.WithTooltip(() => Resources.FoldRadius)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
		}
	}
}
