/*
 * Registers property-grid entries for four concrete cross-section shape types. Every Setup call
 * adds one double property per dimension to the builder, in the order of the calls. Each entry is
 * bound by a lambda that selects the shape property, labelled with a localized resource string,
 * and given the same string as its tooltip. Every entry is placed in the shared geometry group and
 * tagged with the length unit type, so all of these values are lengths. The four classes share one
 * pattern, so adding a dimension means one more chained AddProperty block with the same four
 * settings.
 */
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced;

/// <summary>
/// Grid setup for the first single-web variant: five length entries, ending with a bottom flange
/// haunch.
/// </summary>
internal class ShapeConcreteTrev1Resource : ICssShapeResource<ShapeConcreteTrev1>
{
	/// <summary>
	/// Called with a builder already typed to this shape, so each lambda can reach the shape's
	/// properties directly.
	/// </summary>
	public void Setup(PGBuilder<ShapeConcreteTrev1> builder)
	{
		// The explicit type arguments fix both the target shape and the double value type for the
		// bound property.
		builder.AddProperty<ShapeConcreteTrev1, double>(x => x.H)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.Height)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.Height)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
		
		builder.AddProperty<ShapeConcreteTrev1, double>(x => x.B)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeWidth)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeWidth)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
		
		builder.AddProperty<ShapeConcreteTrev1, double>(x => x.Bw)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.WebThickness)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.WebThickness)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
		
		builder.AddProperty<ShapeConcreteTrev1, double>(x => x.Hf)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeThickness)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeThickness)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
		
		// Haunch entry; this variant exposes Hfh1, while the second variant exposes Bwh1 instead.
		builder.AddProperty<ShapeConcreteTrev1, double>(x => x.Hfh1)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeHaunch)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeHaunch)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
	}
}

/// <summary>
/// Grid setup for the second single-web variant, also five length entries, but listing Hf before Bw
/// and ending with a web haunch.
/// </summary>
internal class ShapeConcreteTrev2Resource : ICssShapeResource<ShapeConcreteTrev2>
{
	public void Setup(PGBuilder<ShapeConcreteTrev2> builder)
	{
		builder.AddProperty<ShapeConcreteTrev2, double>(x => x.H)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.Height)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.Height)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
		
		builder.AddProperty<ShapeConcreteTrev2, double>(x => x.B)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeWidth)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeWidth)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
		
		builder.AddProperty<ShapeConcreteTrev2, double>(x => x.Hf)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.WallThickness)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.WallThickness)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
		
		builder.AddProperty<ShapeConcreteTrev2, double>(x => x.Bw)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeThickness)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeThickness)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
		
		// Final entry, labelled with the WebHaunch resource also used by the double-web variant
		// for Bwh2.
		builder.AddProperty<ShapeConcreteTrev2, double>(x => x.Bwh1)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.WebHaunch)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.WebHaunch)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);		
	}
}

/// <summary>
/// Grid setup for the double-web variant with haunches: the five entries of the plain double-web
/// resource plus two haunch entries, Hfh1 after the flange thickness and Bwh2 after the web
/// thickness.
/// </summary>
internal class ShapeConcreteTT1Resource : ICssShapeResource<ShapeConcreteTT1>
{
	public void Setup(PGBuilder<ShapeConcreteTT1> builder)
	{
		builder.AddProperty<ShapeConcreteTT1, double>(x => x.B)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.Width)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.Width)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);

		// Here H is labelled Depth rather than Height, matching the plain double-web resource.
		builder.AddProperty<ShapeConcreteTT1, double>(x => x.H)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.Depth)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.Depth)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);

		builder.AddProperty<ShapeConcreteTT1, double>(x => x.Hf)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.FlangeThickness)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.FlangeThickness)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);

		builder.AddProperty<ShapeConcreteTT1, double>(x => x.Hfh1)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.TopFlangeHaunch)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.TopFlangeHaunch)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);

		builder.AddProperty<ShapeConcreteTT1, double>(x => x.Bw)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.WebThickness)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.WebThickness)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);

		// Web haunch entry binds Bwh2, not Bwh1 as in the second single-web variant.
		builder.AddProperty<ShapeConcreteTT1, double>(x => x.Bwh2)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.WebHaunch)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.WebHaunch)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);

		// Web spacing comes last, as in the plain double-web resource.
		builder.AddProperty<ShapeConcreteTT1, double>(x => x.S)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.WebSpace)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.WebSpace)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
	}
}

/// <summary>
/// Grid setup for the plain double-web shape: width, depth, flange thickness, web thickness and web
/// spacing, with no haunch entries.
/// </summary>
internal class ShapeConcreteTTResource : ICssShapeResource<ShapeConcreteTT>
{
	public void Setup(PGBuilder<ShapeConcreteTT> builder)
	{
		// Keeping this order in step with the haunched variant keeps their common entries in the
		// same sequence.
		builder.AddProperty<ShapeConcreteTT, double>(x => x.B)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.Width)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.Width)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);

		builder.AddProperty<ShapeConcreteTT, double>(x => x.H)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.Depth)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.Depth)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);

		builder.AddProperty<ShapeConcreteTT, double>(x => x.Hf)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.FlangeThickness)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.FlangeThickness)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);

		builder.AddProperty<ShapeConcreteTT, double>(x => x.Bw)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.WebThickness)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.WebThickness)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);

		// S is labelled with the WebSpace resource and, like every other entry here, tagged as a
		// length.
		builder.AddProperty<ShapeConcreteTT, double>(x => x.S)
			.WithName(SyneLin.WsLibCssService.Properties.Resources.WebSpace)
			.WithTooltip(SyneLin.WsLibCssService.Properties.Resources.WebSpace)
			.WithGroup(SharedCssModelResource.GeometryGroup)
			.WithUnit(SyneLin.Common.TypeUnit.Length);
	}
}
