/*
 * Sets up the property grid for a ShapeThinWalledGeneral section, which carries a centerline
 * polyline, a thickness and an inner radius. The two scalar values are validated lengths. The
 * centerline is exposed through a composite value that is built on read and unpacked on write.
 */
using SyneLin.Common;
using SyneLin.GeometricItems;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Services;
using PrideZa.UserMprl.Conversion;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeThinWalledGeneralResource : ICssShapeResource<ShapeThinWalledGeneral>
{
	public void Setup(PGBuilder<ShapeThinWalledGeneral> builder)
	{
		builder.AddProperty((ShapeThinWalledGeneral x) => x.Thickness)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		builder.AddProperty((ShapeThinWalledGeneral x) => x.Radius)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.InnerRadius)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.InnerRadius)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		// The getter wraps the converted centerline together with the current Radius and
		// Thickness, so the editor sees all three. The setter copies back only the Centerline,
		// converted the other way, into a new shape made by a with expression. Any InnerRadius or
		// Thickness change inside the edited value is therefore dropped, and those stay governed
		// by their own entries. The setter requires val to be a ThinWalledSectCenterline.
		builder.AddProperty((ShapeThinWalledGeneral x) => new ThinWalledSectCenterline
		{
			Centerline = SMConvert.ConvertPolyline(x.Centerline),
			InnerRadius = x.Radius,
			Thickness = x.Thickness
		})!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Centerline)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Centerline)!.WithSetter((ShapeThinWalledGeneral x, object val) => x with
		{
			Centerline = SMConvert.ConvertPolyline(((ThinWalledSectCenterline)val).Centerline)
		});
	}
}
