/*
 * Describes how the property grid shows and checks a thin-walled L shape. Setup puts two mirror
 * switches in the general group and four lengths in the geometry group. Each entry gets a display
 * name and a tooltip taken from one resource entry, and each length also gets a unit and a lower
 * bound.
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

	internal class ShapeThinWalledLResource : ICssShapeResource<ShapeThinWalledL>
	{
		/// <summary>
		/// Each call chain configures one property. Name and tooltip are passed as lambdas, so the
		/// builder reads the resource string when it calls them, not when Setup runs.
		/// </summary>
		public void Setup(PGBuilder<ShapeThinWalledL> builder)
		{
			builder.AddProperty(x => x.MirrorY)
				.WithGroup(SharedCssModelResource.GeneralGroup)
				.WithName(() => Resources.CssMirrorY)
				.WithTooltip(() => Resources.CssMirrorY);
			builder.AddProperty(x => x.MirrorZ)
				.WithGroup(SharedCssModelResource.GeneralGroup)
				.WithName(() => Resources.CssMirrorZ)
				.WithTooltip(() => Resources.CssMirrorZ);

			// All four lengths share the 0.001 minimum, so a zero or negative height, width,
			// thickness or inner radius does not pass validation.
			builder.AddProperty(x => x.Height)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Height)
				.WithTooltip(() => Resources.Height)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
			builder.AddProperty(x => x.Width)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Width)
				.WithTooltip(() => Resources.Width)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
			builder.AddProperty(x => x.Thickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Thickness)
				.WithTooltip(() => Resources.Thickness)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
			builder.AddProperty(x => x.Radius)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.InnerRadius)
				.WithTooltip(() => Resources.InnerRadius)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
		}
	}
}
