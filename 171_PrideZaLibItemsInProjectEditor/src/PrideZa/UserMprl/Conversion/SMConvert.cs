/*
 * Converts cross-sections in both directions between the structural model's ICrossSection objects
 * and the editor's ICssShape descriptions, carrying main and weld materials and library references
 * along. FromSM tries a fixed sequence of matchers: cold-formed types, profile pairs, welded
 * sections, boxes, then the single-component geometry fallback. It fills an out list whose first
 * entry is the main material and whose later entries are weld materials, in the order the shape
 * receives its welds. ToSM reads that same list layout back, rebuilds from an MPRL library element
 * when a service and parent reference allow it, and otherwise maps the shape type to a CssFactory
 * call. Paired helpers translate weld types and polylines in mirror-image directions so a section
 * can make the round trip.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.CrossSection.ThinWall;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.MPRL;
using SyneLin.WsLibCssService;
using PrideZa.Diagnostics;
using PrideZa.LibItemsInProjectEditor.Conversion;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.UserMprl.CssData;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Point2D = PrideZa.UserMprl.CssData.Point2D;

#pragma warning disable SA1623      // Property summary documentation should match accessors
#pragma warning disable SA1611      // Element parameters should be documented
#pragma warning disable SA1615      // Element return value should be documented
#pragma warning disable SA1618      // Generic type parameters should be documented

namespace PrideZa.UserMprl.Conversion
{
	/// <summary>
	/// Holds no state besides the logger, so a conversion does not depend on earlier calls or their
	/// order.
	/// </summary>
	public static class SMConvert
	{
		/// <summary>
		/// Shared logger for the class; it records the general cross-section shortcut and sections
		/// that no matcher converts.
		/// </summary>
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger(nameof(SMConvert));

		public static ICssShape FromSM(ICrossSection crossSection, out List<(IMaterial Material, MaterialType MaterialType)> materials)
		{
			// Cold-formed sections carry their material on the section itself rather than through
			// a component list.
			if (crossSection is AbstractCrossSectionCF crossSectionCF)
			{
				var material = crossSectionCF.Material;
				materials = [(Material: material, material.GetMaterialType())];
			}
			else
			{
				// Other sections take the material of their first component; an empty component
				// list gives a null material here.
				var material = crossSection.Components.Items.FirstOrDefault()?.Material;
				materials = [(Material: material, material.GetMaterialType())];
			}

			ICssShape result = null;
			// A general cross-section returns a parameterless ShapeSteelGcss without inspecting
			// components, so none of the matchers below run for it.
			if (crossSection.CrossSectionType == CrossSectionType.GeneralCrossSection)
			{
				ideaLogger.LogDebug("Returning general cross-section");
				return new ShapeSteelGcss();
			}

			// Each matcher returns null when the section type is not its own, so the order decides
			// which matcher wins. SingleComponent goes last because it reads the first component's
			// geometry and throws instead of returning null when that geometry is unknown.
			result = NoComponent(crossSection);
			if (result != null)
			{
				return result;
			}

			result = PairComponent(crossSection);
			if (result != null)
			{
				return result;
			}

			// WeldedComponent and BoxComponent are the only matchers that append to materials, and
			// only when they match, so a section that falls through to the next matcher leaves the
			// list at its single main entry.
			result = WeldedComponent(crossSection, materials);
			if (result != null)
			{
				return result;
			}

			result = BoxComponent(crossSection, materials);
			if (result != null)
			{
				return result;
			}

			// Rolled steel, concrete, timber and plain plate shapes are resolved from the first
			// component's geometry.
			result = SingleComponent(crossSection);
			if (result != null)
			{
				return result;
			}

			ideaLogger.LogInformation("Convert failed for css " + crossSection.Name + " ");
			throw new NotImplementedException();
		}

		/// <summary>
		/// Decides whether FromSM should be offered: general cross-sections are excluded, and every
		/// component must have steel as its material type. A section with no components passes,
		/// because All returns true on an empty sequence.
		/// </summary>
		public static bool CanConvertFromSM(ICrossSection crossSection)
		{
			if (crossSection.CrossSectionType == CrossSectionType.GeneralCrossSection)
			{
				return false;
			}

			return crossSection.Components.Items.All(e => e.Material.GetMaterialType() == MaterialType.TYPE_STEEL);
		}

		/// <summary>
		/// Builds through a fresh CssFactory, created with a null first argument and its own
		/// MprlManager, then copies the model's name and references onto the result. materials must
		/// follow the FromSM layout: index 0 holds the main material, and weld shapes read their
		/// weld materials from index 1 upward. mprlService is optional; without it the
		/// whole-section MPRL lookup in ConvertToSM is skipped.
		/// </summary>
		internal static ICrossSection ToSM(CssDialogService.Models.ICssModel model, List<IMaterial> materials, IMprlService? mprlService = null)
		{
			var cssFactory = new CssFactory(null, new SyneLin.MprlManager.MprlManager());
			var result = ConvertToSM(model, materials, cssFactory, mprlService);
			// The model name replaces any name set during creation, including the user name that
			// GetGeneralCss assigns.
			result.Name = model.Name;
			var parent = model.Parent;
			if (parent != null)
			{
				// Only MPRL parents also store their table id; a custom parent leaves MprlTableID
				// as the factory set it.
				result.ParentRef = ConvertRef(parent.Ref);
				if (parent.Ref is CssDialogService.Models.CssRef.Mprl mprl)
				{
					result.MprlTableID = mprl.TableId;
				}
			}

			// A composed model also records the reference of the component it was built from.
			if (model is CssDialogService.Models.ICssModelComposed composed && composed.Component != null)
			{
				result.ComponentRef = ConvertRef(composed.Component.Ref);
			}

			return result;
		}

		/// <summary>
		/// Maps the dialog's two reference variants one to one onto the stored reference data. Any
		/// other variant, and null, falls to the default arm and gives a null reference.
		/// </summary>
		private static CssRefData ConvertRef(CssDialogService.Models.CssRef cssRef)
		{
			switch (cssRef)
			{
				case CssDialogService.Models.CssRef.Mprl mprl:
					return new CssRefData.Mprl(mprl.TableId, mprl.ElementName);

				case CssDialogService.Models.CssRef.Custom custom:
					return new CssRefData.Custom(custom.Id, custom.IsGeneralCss);

				default:
					return null;
			}
		}

		/// <summary>
		/// Extension used when building a delta box. It maps the shape's alignment to CssAlignment
		/// by member name, and an unlisted value throws ArgumentOutOfRangeException rather than
		/// picking a default.
		/// </summary>
		private static CssAlignment ToCssAlignment(this ShapeSteelBoxDelta.BoxAlignment alignment)
		{
			return alignment switch
			{
				ShapeSteelBoxDelta.BoxAlignment.Top => CssAlignment.Top,
				ShapeSteelBoxDelta.BoxAlignment.Bottom => CssAlignment.Bottom,
				ShapeSteelBoxDelta.BoxAlignment.Centered => CssAlignment.Centered,
				_ => throw new ArgumentOutOfRangeException(nameof(alignment), $"Not expected direction value: {alignment}"),
			};
		}

		/// <summary>
		/// Recognizes welded boxes and boxes built from rolled profiles. The three welded boxes
		/// append weld materials in the stored weld order 0, 2, 1, 3 and pass the welds to the
		/// shape in that same order. CreateBoxFl, CreateBoxWeb and CreateBoxDelta store welds as
		/// top-left, bottom-left, top-right, bottom-right, so this reading yields top-left,
		/// top-right, bottom-left, bottom-right. That matches ToSM taking materials[1] through
		/// materials[4] in the same sequence.
		/// </summary>
		private static ICssShape BoxComponent(ICrossSection crossSection, List<(IMaterial Material, MaterialType MaterialType)> materials)
		{
			switch (crossSection)
			{
				case CrossSectionBoxFl fl:
					materials.Add(GetWeldMaterial(crossSection, 0));
					materials.Add(GetWeldMaterial(crossSection, 2));
					materials.Add(GetWeldMaterial(crossSection, 1));
					materials.Add(GetWeldMaterial(crossSection, 3));
					return new ShapeSteelBoxFl(fl.WebHeight, fl.UpperFlangeWidth, fl.UpperFlangeThickness, fl.BottomFlangeWidth, fl.BottomFlangeThickness, fl.WebThickness, fl.WebDistance, GetWeld(fl, 0), GetWeld(fl, 2), GetWeld(fl, 1), GetWeld(fl, 3));

				case CrossSectionBoxWeb web:
					materials.Add(GetWeldMaterial(crossSection, 0));
					materials.Add(GetWeldMaterial(crossSection, 2));
					materials.Add(GetWeldMaterial(crossSection, 1));
					materials.Add(GetWeldMaterial(crossSection, 3));
					return new ShapeSteelBoxWeb(web.UpperFlangeWidth, web.UpperFlangeThickness, web.BottomFlangeWidth, web.BottomFlangeThickness, web.WebThickness, web.FlangeDistance, false, GetWeld(web, 0), GetWeld(web, 2), GetWeld(web, 1), GetWeld(web, 3));

				// The section stores total height while the shape takes web height, so both flange
				// thicknesses are subtracted: Height 500 with flanges of 25 and 20 gives a web
				// height of 455. The web alignment goes through GetBoxAlignment, which falls back
				// to Top.
				case CrossSectionBoxDelta boxDelta:
					materials.Add(GetWeldMaterial(crossSection, 0));
					materials.Add(GetWeldMaterial(crossSection, 2));
					materials.Add(GetWeldMaterial(crossSection, 1));
					materials.Add(GetWeldMaterial(crossSection, 3));
					return new ShapeSteelBoxDelta(boxDelta.UpperFlangeWidth, boxDelta.UpperFlangeThickness, boxDelta.BottomFlangeWidth, boxDelta.BottomFlangeThickness, boxDelta.Height - boxDelta.BottomFlangeThickness - boxDelta.UpperFlangeThickness, boxDelta.WebThickness, boxDelta.WebDistance, boxDelta.Overlap, GetBoxAlignment(boxDelta.WebAlignment), boxDelta.MirrorY, GetWeld(boxDelta, 0), GetWeld(boxDelta, 2), GetWeld(boxDelta, 1), GetWeld(boxDelta, 3));

				// Boxes made of two or four rolled profiles wrap the shape of their inner profile
				// section and add no weld materials. The cast throws InvalidCastException if
				// SingleComponent yields a different shape class.
				case CrossSectionBox2I box2I:
					return new ShapeSteelBox2I((ShapeSteelI)SingleComponent(box2I.CrossSection));

				case CrossSectionBox2U box2U:
					return new ShapeSteelBox2U((ShapeSteelChannel)SingleComponent(box2U.CrossSection));

				case CrossSectionBox2L box2L:
					return new ShapeSteelBox2L((ShapeSteelAngle)SingleComponent(box2L.CrossSection));

				case CrossSectionBox4L box4L:
					return new ShapeSteelBox4L((ShapeSteelAngle)SingleComponent(box4L.CrossSection));
			}

			return null;
		}

		/// <summary>
		/// Reverse of ToCssAlignment, except that an unlisted value becomes Top instead of
		/// throwing.
		/// </summary>
		private static ShapeSteelBoxDelta.BoxAlignment GetBoxAlignment(CssAlignment cssAlignment)
		{
			return cssAlignment switch
			{
				CssAlignment.Top => ShapeSteelBoxDelta.BoxAlignment.Top,
				CssAlignment.Bottom => ShapeSteelBoxDelta.BoxAlignment.Bottom,
				CssAlignment.Centered => ShapeSteelBoxDelta.BoxAlignment.Centered,
				_ => ShapeSteelBoxDelta.BoxAlignment.Top,
			};
		}

		private static ICssShape WeldedComponent(ICrossSection crossSection, List<(IMaterial Material, MaterialType MaterialType)> materials)
		{
			switch (crossSection)
			{
				case CrossSectionWeldedI i:
					materials.Add(GetWeldMaterial(crossSection, 0));
					materials.Add(GetWeldMaterial(crossSection, 1));
					return new ShapeSteelWeldedI(i.FlangeWidth, i.FlangeThickness, i.WebHeight, i.WebThickness, GetWeld(i, 0), GetWeld(i, 1));

				case CrossSectionWeldedIAsym iAsym:
					materials.Add(GetWeldMaterial(crossSection, 0));
					materials.Add(GetWeldMaterial(crossSection, 1));
					return new ShapeSteelWeldedIAsym(iAsym.UpperFlangeWidth, iAsym.UpperFlangeThickness, iAsym.BottomFlangeWidth, iAsym.BottomFlangeThickness, iAsym.WebHeight, iAsym.WebThickness, GetWeld(iAsym, 0), GetWeld(iAsym, 1));

				case CrossSectionWeldedT t:
					materials.Add(GetWeldMaterial(crossSection, 0));
					return new ShapeSteelWeldedT(t.FlangeWidth, t.FlangeThickness, t.WebHeight, t.WebThickness, t.MirrorY, GetWeld(t, 0));

				case CrossSectionBoxTriangle triangle:
					materials.Add(GetWeldMaterial(crossSection, 0));
					materials.Add(GetWeldMaterial(crossSection, 1));
					materials.Add(GetWeldMaterial(crossSection, 2));
					return new ShapeSteelBoxTriangle(triangle.Height, triangle.Width, triangle.FlangeThickness, triangle.WebThickness, triangle.WebDistance, triangle.MirrorY, GetWeld(triangle, 0), GetWeld(triangle, 1), GetWeld(triangle, 2));
			}

			return null;
		}

		/// <summary>
		/// Pairs of rolled profiles are described by CrossSectionPart1 alone plus the spacing, so
		/// one profile shape stands for both parts. Angle pairs also keep the short-leg-up and
		/// mirror flags. Each cast throws InvalidCastException if the part's geometry yields
		/// another shape class.
		/// </summary>
		private static ICssShape PairComponent(ICrossSection crossSection)
		{
			switch (crossSection)
			{
				case CrossSection2I pair2I:
					return new ShapeSteelPairI((ShapeSteelI)SingleComponent(pair2I.CrossSectionPart1), pair2I.DistaceBetweenProfiles);

				case CrossSection2Uo pair2Uo:
					return new ShapeSteelPairUo((ShapeSteelChannel)SingleComponent(pair2Uo.CrossSectionPart1), pair2Uo.DistaceBetweenProfiles);

				case CrossSection2Uc pair2Uc:
					return new ShapeSteelPairUc((ShapeSteelChannel)SingleComponent(pair2Uc.CrossSectionPart1), pair2Uc.DistaceBetweenProfiles);

				case CrossSection2Lt pair2Lt:
					return new ShapeSteelPairLt((ShapeSteelAngle)SingleComponent(pair2Lt.CrossSectionPart1), pair2Lt.DistaceBetweenProfiles, pair2Lt.ShortLegUp, pair2Lt.MirrorY);

				case CrossSection2Lu pair2Lu:
					return new ShapeSteelPairLu((ShapeSteelAngle)SingleComponent(pair2Lu.CrossSectionPart1), pair2Lu.DistaceBetweenProfiles, pair2Lu.ShortLegUp, pair2Lu.MirrorY);
			}

			return null;
		}

		/// <summary>
		/// Dispatches on the geometry of the first component only, so a section with several
		/// components is represented by its first part. Unknown geometry throws
		/// NotImplementedException, and the message names the cross-section type, not the geometry
		/// type.
		/// </summary>
		private static ICssShape SingleComponent(ICrossSection crossSection)
		{
			// Indexing throws when the component list is empty.
			var component = crossSection.Components.Items[0];
			switch (component.Geometry)
			{
				case GALVENO.Geometry2D.Shapes.Steel.CssSteelAngle angle:
					return new ShapeSteelAngle(angle.Width, angle.Depth, angle.Thickness, angle.Rw, angle.ToeRadius, angle.MirrorY, angle.MirrorZ);

				case GALVENO.Geometry2D.Shapes.Steel.CssSteelChannel channel:
					return new ShapeSteelChannel(channel.Depth, channel.Width, channel.Tw, channel.Tf, channel.FlangeTaper, channel.Rw, channel.Rf, channel.MirrorZ);

				// Geometry stores a radius while the shape takes a diameter: radius 50 becomes
				// diameter 100, and ConvertToSM halves it back to 50.
				case GALVENO.Geometry2D.Shapes.Steel.CssSteelCircularHollow chs:
					return new ShapeSteelCircularHollow(chs.Radius * 2, chs.Thickness);

				// Rolled and cold-formed tubes share this geometry, so the section's fabrication
				// type chooses the shape class.
				case GALVENO.Geometry2D.Shapes.Steel.CssSteelRectangularHollow rhs:
					return CreateSteelShapeRhsRolledOrCF(crossSection, rhs);

				case GALVENO.Geometry2D.CssSteelShapeIrec i:
					return new ShapeSteelI(i.Width, i.Height, i.FlangeThickness, i.WebThickness, i.TapperF, i.Arc, i.R1);

				case GALVENO.Geometry2D.CssSteelShapeTrec:
					return CreateSteelShaperTrec(crossSection);

				case GALVENO.Geometry2D.ShapeOval oval:
					return new ShapeConcreteOval(oval.Width, oval.Height, oval.ArcDiscrAngle);

				case GALVENO.Geometry2D.Rectangle2DHollow rectangleHollow:
					return new ShapeConcreteRectangleHollow(rectangleHollow.B, rectangleHollow.H, rectangleHollow.Tl, rectangleHollow.Tr, rectangleHollow.Tt, rectangleHollow.Tb);

				// Plain rectangles are split by component material in Rectangle2D.
				case GALVENO.Geometry2D.Rectangle2D _:
					return Rectangle2D(component);

				// With a steel material the round bar becomes ShapeSteelRound, with 0 as its
				// second argument; any other material gives a concrete circle.
				case GALVENO.Geometry2D.ShapeO o:
					return component.Material is GALVENO.StructModel.Libraries.Material.IMatSteel
						? new ShapeSteelRound(o.Diameter, 0, o.ArcDiscrAngle)
						: new ShapeConcreteO(o.Diameter, o.ArcDiscrAngle);

				case GALVENO.Geometry2D.ShapeS s:
					return new ShapeConcreteS(s.H, s.Bt, s.Bb, s.Bw, s.Tt, s.Tb);

				case GALVENO.Geometry2D.ShapeZ z:
					return new ShapeConcreteZ(z.H, z.Bt, z.Bb, z.Bw, z.Tt, z.Tb);

				case GALVENO.Geometry2D.ShapeI I:
					return new ShapeConcreteI(I.H, I.Bh, I.Bs, I.Ts, I.Th, I.Tw);

				case GALVENO.Geometry2D.ShapeT t:
					return new ShapeConcreteT(t.Width, t.Height, t.TopFlangeWidth, t.WallWidth);

				case GALVENO.Geometry2D.ShapeTrev trev:
					return new ShapeConcreteTInverted(trev.Width, trev.Height, trev.TopFlangeWidth, trev.WallWidth);

				case GALVENO.Geometry2D.ShapeL L:
					return new ShapeConcreteL(L.H, L.B, L.Th, L.Sh);

				case GALVENO.Geometry2D.ShapeLl Ll:
					return new ShapeConcreteLInverted(Ll.H, Ll.B, Ll.Th, Ll.Sh);

				case GALVENO.Geometry2D.ShapeU U:
					return new ShapeConcreteU(U.B, U.H, U.Tb, U.Tl, U.Tr);

				case GALVENO.Geometry2D.ShapeOHollow oh:
					return new ShapeConcreteOHollow(oh.Diameter, oh.Thickness, oh.ArcDiscrAngle);

				case GALVENO.Geometry2D.ShapeTrev1 trev1:
					return new ShapeConcreteTrev1(trev1.Width, trev1.Height, trev1.TopFlangeWidth, trev1.WallWidth, trev1.TopFlangeHaunch);

				case GALVENO.Geometry2D.ShapeTrev2 trev2:
					return new ShapeConcreteTrev2(trev2.Width, trev2.Height, trev2.TopFlangeWidth, trev2.WallWidth, trev2.WallHaunch);

				case GALVENO.Geometry2D.BeamShapeRevU revU:
					return new ShapeConcreteRevU(revU.H, revU.B, revU.Tl, revU.Tr, revU.Tb);

				case GALVENO.Geometry2D.BeamShapeIHaunchChamferAssym IHaunchAssym:
					return new ShapeConcreteIHaunchChamferAssym(IHaunchAssym.Bbf, IHaunchAssym.Hbf, IHaunchAssym.Hbfh, IHaunchAssym.Bw, IHaunchAssym.Bwh, IHaunchAssym.H, IHaunchAssym.Bwh, IHaunchAssym.Htf, IHaunchAssym.Btfl, IHaunchAssym.Btfr);

				case GALVENO.Geometry2D.ShapeTT TT:
					return new ShapeConcreteTT(TT.Width, TT.Height, TT.TopFlangeWidth, TT.WallWidth, TT.WallSpace);

				case GALVENO.Geometry2D.ShapeTT1 TT1:
					return new ShapeConcreteTT1(TT1.Width, TT1.Height, TT1.TopFlangeWidth, TT1.WallWidth, TT1.TopFlangeHaunch, TT1.WallHaunch2, TT1.WallSpace);

				case GALVENO.Geometry2D.ShapeT1 T1:
					return new ShapeConcreteT1(T1.Width, T1.Height, T1.WallWidth, T1.TopFlangeWidth, T1.TopFlangeHaunch);

				case GALVENO.Geometry2D.ShapeT2 T2:
					return new ShapeConcreteT2(T2.Width, T2.Height, T2.WallWidth, T2.TopFlangeWidth, T2.WallHaunch);

				case GALVENO.Geometry2D.ShapeTChamfer1 TChamfer1:
					return new ShapeConcreteTChamfer1(TChamfer1.Width, TChamfer1.Height, TChamfer1.TopFlangeWidth, TChamfer1.WallWidth, TChamfer1.TopFlangeHaunch2, TChamfer1.WallHaunch2);

				case GALVENO.Geometry2D.ShapeTChamfer2 TChamfer2:
					return new ShapeConcreteTChamfer2(TChamfer2.Width, TChamfer2.Height, TChamfer2.TopFlangeWidth, TChamfer2.WallWidth, TChamfer2.TopFlangeHaunch2, TChamfer2.WallHaunch1, TChamfer2.WallHaunch2);

				case GALVENO.Geometry2D.Trapezoid1 trap:
					return new ShapeConcreteTrapezoid(trap.Bt, trap.Bb, trap.H);

				case GALVENO.Geometry2D.BeamShapeIHaunchChamfer IHaunch:
					return new ShapeConcreteIHaunched(IHaunch.Btf, IHaunch.Bbf, IHaunch.H, IHaunch.Htf, IHaunch.Hbf, IHaunch.Bw, IHaunch.Htfh, IHaunch.Hbfh);

				case GALVENO.Geometry2D.BeamShapeBox box:
					return new ShapeConcreteBox(box.Bw, box.Bw2, box.Bw3, box.H, box.C, box.C2, box.Htf, box.Hf, box.Hf2, box.O);

				case GALVENO.Geometry2D.BeamShapeBox1 box1:
					return new ShapeConcreteBox1(box1.Bw, box1.Bw2, box1.Bw3, box1.H, box1.C, box1.C2, box1.Htf, box1.Htf2, box1.Hf, box1.Hf2, box1.O);

				case GALVENO.Geometry2D.RectOnTrapezoidSheetNeg trapNeg:
					return new ShapeConcreteRectOnTrapezoidSheetNeg(trapNeg.Width, trapNeg.Height, trapNeg.SheetHeight, trapNeg.SheetWidthA, trapNeg.SheetWidthB, trapNeg.SheetWidthBTot);

				case GALVENO.Geometry2D.RectOnTrapezoidSheet trap:
					return new ShapeConcreteRectOnTrapezoidSheet(trap.Width, trap.Height, trap.SheetHeight, trap.SheetWidthA, trap.SheetWidthB, trap.SheetWidthBTot);

				default:
					throw new NotImplementedException(crossSection.GetType().Name + " type was not implemented yet in SingleComponent method");
			}
		}

		/// <summary>
		/// The thin-walled tube takes neither outer radius nor web buckling depth. CreateRHS later
		/// rebuilds the outer radius as inner radius plus thickness.
		/// </summary>
		private static ICssShape CreateSteelShapeRhsRolledOrCF(ICrossSection crossSection, GALVENO.Geometry2D.Shapes.Steel.CssSteelRectangularHollow rhs)
		{
			return crossSection.Fabrication == FabricationType.ColdFormed
				? new ShapeThinWalledRectangularHollow(rhs.Depth, rhs.Width, rhs.Thickness, rhs.InnerRadius)
				: new ShapeSteelRectangularHollow(rhs.Depth, rhs.Width, rhs.Thickness, rhs.InnerRadius, rhs.OuterRadius, rhs.WebBucklingDepth);
		}

		private static ShapeSteelTICut CreateSteelShaperTrec(ICrossSection crossSection)
		{
			if (crossSection is CrossSectionTI ciTrec
				&& crossSection.Components.Items[0].Geometry is GALVENO.Geometry2D.CssSteelShapeTrec tRec
				&& ciTrec.CrossSection.Components.Items[0].Geometry is GALVENO.Geometry2D.CssSteelShapeIrec i)
			{
				return new ShapeSteelTICut(
					new ShapeSteelI(i.Width, i.Height, i.FlangeThickness, i.WebThickness, i.TapperF, i.Arc, i.R1),
					tRec.Height,
					tRec.MirrorY);
			}

			throw new NotImplementedException(crossSection.GetType().Name + " type was not implemented yet in SingleComponent method");
		}

		/// <summary>
		/// Timber is checked before concrete, and any other material gives a steel rectangle. The
		/// cast relies on SingleComponent having matched Rectangle2D before calling.
		/// </summary>
		private static ICssShape Rectangle2D(GALVENO.StructModel.Libraries.CrossSection.ICssComponent component)
		{
			var rectangle2D = (GALVENO.Geometry2D.Rectangle2D)component.Geometry;
			if (component.Material is GALVENO.StructModel.Libraries.Material.IMatTimber)
			{
				return new ShapeTimberRectangle(rectangle2D.Width, rectangle2D.Height);
			}

			if (component.Material is GALVENO.StructModel.Libraries.Material.IMatConcrete)
			{
				return new ShapeConcreteRectangle(rectangle2D.Width, rectangle2D.Height);
			}

			return new ShapeSteelRectangle(rectangle2D.Width, rectangle2D.Height);
		}

		/// <summary>
		/// Cold-formed section classes expose all their dimensions as properties, so their shapes
		/// are built without reading components. Every other type returns null so that FromSM moves
		/// on to the next matcher.
		/// </summary>
		private static ICssShape NoComponent(ICrossSection crossSection)
		{
			switch (crossSection)
			{
				case CrossSectionCFOmega omega:
					return new ShapeThinWalledOmega(omega.Width, omega.UpperFlWidth, omega.Height, omega.Thickness, omega.Radius, omega.MirrorY);

				case CrossSectionCFC c:
					return new ShapeThinWalledC(c.Width, c.Height, c.Thickness, c.Radius, c.Lip, c.MirrorZ);

				case CrossSectionCFCp cp:
					return new ShapeThinWalledCp(cp.Width, cp.Height, cp.Thickness, cp.Radius, cp.Lip, cp.Lip2, cp.Lip2Angle, cp.MirrorZ);

				case CrossSectionCFL l:
					return new ShapeThinWalledL(l.Width, l.Height, l.Thickness, l.Radius, l.MirrorY, l.MirrorZ);

				case CrossSectionCFLgen lGeneral:
					return new ShapeThinWalledLgen(lGeneral.Width, lGeneral.Height, lGeneral.Angle, lGeneral.Thickness, lGeneral.Radius, lGeneral.CrossSectionRotation, lGeneral.MirrorY, lGeneral.MirrorZ);

				case CrossSectionCFZ z:
					return new ShapeThinWalledZ(z.Width, z.Height, z.Thickness, z.Radius, z.MirrorZ);

				case CrossSectionCFZed zed:
					return new ShapeThinWalledZed(zed.Width, zed.Height, zed.Thickness, zed.Radius, zed.Lip, zed.MirrorZ);

				case CrossSectionCFRegPolygon regPolygon:
					return new ShapeThinWalledRegPolygon(regPolygon.Radius, regPolygon.Thickness, regPolygon.FoldRadius, regPolygon.Vertices);

				case CrossSectionCFSigma sigma:
					return new ShapeThinWalledSigma(sigma.Width, sigma.Height, sigma.Thickness, sigma.Radius, sigma.H1, sigma.H2, sigma.B1, sigma.Lip, sigma.MirrorZ);

				case CrossSectionCFU u:
					return new ShapeThinWalledU(u.Width, u.Height, u.Thickness, u.Radius, u.MirrorZ);

				case CrossSectionCF2Co cf2Co:
					return new ShapeThinWalled2Co(cf2Co.Width, cf2Co.Height, cf2Co.Thickness, cf2Co.Radius, cf2Co.Lip, cf2Co.Distance);

				case CrossSectionCF2Cpo cf2Cpo:
					return new ShapeThinWalled2Cpo(cf2Cpo.Width, cf2Cpo.Height, cf2Cpo.Thickness, cf2Cpo.Radius, cf2Cpo.Lip, cf2Cpo.Lip2, cf2Cpo.Lip2Angle, cf2Cpo.Distance);

				case CrossSectionCFCHS cHS:
					return new ShapeThinWalledCircularHollow(cHS.Diameter, cHS.Thickness);

				// The centerline passes through the library's geometry converter and then
				// ConvertPolyline into the editor polyline; GetShapeThinWalledGeneral runs the
				// same two steps in reverse.
				case CrossSectionCFGeneral general:
					return new ShapeThinWalledGeneral(ConvertPolyline(SyneLin.GeometricItems.Geometry2DConvertor.Convert(general.Centerline)), general.Thickness, general.Radius);

				default:
					return null;
			}
		}

		/// <summary>
		/// Rebuilds a section directly from the MPRL element that the model's parent points to;
		/// only the shape's mirror flags are taken from the shape on this path. Returns null when
		/// the parent is not an MPRL reference or when MprlConvert has no library type for the
		/// shape class. ConvertToSM then falls back to the dimension-based build.
		/// </summary>
		private static ICrossSection MprlConvertToSM(CssDialogService.Models.ICssModel model, IMaterial material, CssFactory cssFactory, IMprlService mprlService)
		{
			// Only the parent reference is used here; a composed model's component reference is
			// handled by the pair and T-cut helpers instead.
			if (model.Parent?.Ref is not CssDialogService.Models.CssRef.Mprl mprlRef)
			{
				return null;
			}

			// Acts as a gate: only shape classes that MprlConvert maps to an MPRL type take the
			// library path.
			var cssType = MprlConvert.GetMprlCssType(model.ShapeObj.GetType());

			if (cssType == null)
			{
				return null;
			}

			// The library element supplies the geometry, so the mirroring is copied from the
			// shape. Shape classes not listed keep both flags false.
			var mirrorY = false;
			var mirrorZ = false;
			switch (model.ShapeObj)
			{
				case ShapeSteelAngle angle:
					mirrorY = angle.MirrorY;
					mirrorZ = angle.MirrorZ;
					break;

				case ShapeSteelChannel channel:
					mirrorZ = channel.MirrorZ;
					break;

				case ShapeSteelTICut tIcut:
					mirrorY = tIcut.MirrorY;
					break;
			}

			// Looks the element up by table id and name, then builds the section with the main
			// material and the copied flags.
			return MprlToolsForCrossSection2.CreateCrossSection(mprlService.GetElement(mprlRef.TableId, mprlRef.ElementName), material, cssFactory, mirrorY, mirrorZ);
		}

		private static ICrossSection ConvertToSM(CssDialogService.Models.ICssModel model, List<IMaterial> materials, CssFactory cssFactory, IMprlService mprlService = null)
		{
			// An empty materials list throws here, before any conversion starts.
			var material = materials[0];
			if (mprlService != null)
			{
				// A null result from the library path falls through to the dimension-based build
				// below.
				var mprlConverted = MprlConvertToSM(model, material, cssFactory, mprlService);

				if (mprlConverted != null)
				{
					return mprlConverted;
				}
			}

			// A shape class needs an arm here to convert back; unlisted classes throw
			// NotImplementedException naming the shape type. Arms with extra rules delegate to the
			// helper methods below.
			ICrossSection result = model.ShapeObj switch
			{
				ShapeSteelAngle angle => cssFactory.CreateCssSteelAngle(angle.Width, angle.Height, angle.Thickness, angle.InnerRadius, angle.EdgeRadius, angle.MirrorY, angle.MirrorZ, material),
				ShapeSteelChannel channel => cssFactory.CreateCssSteelChannel(channel.Width, channel.Height, channel.WebThickness, channel.FlangeThickness, channel.WebFlangeRadius, channel.EdgeRadius, channel.FlangeTaper, channel.MirrorZ, material),
				ShapeSteelCircularHollow circularHollow => cssFactory.CreateCssSteelCircularHollow(circularHollow.Diameter / 2, circularHollow.Thickness, material),
				ShapeSteelRectangularHollow rhs => CreateRHS(cssFactory, material, rhs),
				ShapeSteelI i => cssFactory.CreateCssIarc(i.Width, i.Height, i.WebThickness, i.FlangeThickness, i.WebFlangeRadius, i.FlangeTaper, i.EdgeRadius, material),
				ShapeSteelRectangle rectangle => cssFactory.CreateRectangle(rectangle.Width, rectangle.Height, material),
				ShapeSteelRound round => cssFactory.CreateShapeO(round.Diameter, material),
				ShapeSteelTICut t => CreateTICut(t, model, material, cssFactory),
				ShapeThinWalledOmega omega => cssFactory.CreateCssCFOmega(omega.Width, omega.TopFlangeWidth, omega.Height, omega.Thickness, omega.Radius, material, omega.MirrorY),
				ShapeThinWalledC c => cssFactory.CreateCssCFC(c.Width, c.Height, c.Thickness, c.Radius, c.Lip, c.MirrorZ, material),
				ShapeThinWalledCp cp => cssFactory.CreateCssCFCp(cp.Width, cp.Height, cp.Thickness, cp.Radius, cp.Lip, cp.Lip2, cp.Lip2angle, cp.MirrorZ, material),
				ShapeThinWalledL l => cssFactory.CreateCssCFL(l.Width, l.Height, l.Thickness, l.Radius, l.MirrorY, l.MirrorZ, material),
				ShapeThinWalledLgen lgen => cssFactory.CreateCssCFLgen(lgen.Width, lgen.Height, lgen.Angle, lgen.Thickness, lgen.Radius, lgen.MirrorY, lgen.MirrorZ, material),
				ShapeThinWalledZ z => cssFactory.CreateCssCFZ(z.Width, z.Height, z.Thickness, z.Radius, z.MirrorZ, material),
				ShapeThinWalledRegPolygon regPolygon => cssFactory.CreateCssCFRegPolygon(regPolygon.Radius, regPolygon.Thickness, regPolygon.FoldRadius, regPolygon.Vertices, material),
				ShapeThinWalledSigma sigma => cssFactory.CreateCssCFSigma(sigma.Width, sigma.Height, sigma.Thickness, sigma.Radius, sigma.EdgeWebPartHeight, sigma.MidWebHeight, sigma.WebFoldDepth, sigma.Lip, sigma.MirrorZ, material),
				ShapeThinWalledU u => cssFactory.CreateCssCFU(u.Width, u.Height, u.Thickness, u.Radius, u.MirrorZ, material),
				ShapeThinWalledZed zed => cssFactory.CreateCssCFZed(zed.Width, zed.Height, zed.Thickness, zed.Radius, zed.Lip, zed.MirrorZ, material),
				ShapeThinWalledRectangularHollow cfRhs => CreateRHS(cssFactory, material, cfRhs),
				ShapeThinWalledCircularHollow cfCHs => cssFactory.CreateCssCFCirculawHollow(cfCHs.Diameter, cfCHs.Thickness, material),
				ShapeThinWalled2Co cf2Co => cssFactory.CreateCssCF2Co(cf2Co.Width, cf2Co.Height, cf2Co.Thickness, cf2Co.Radius, cf2Co.Lip, cf2Co.Distance, material),
				ShapeThinWalled2Cpo cf2Cpo => cssFactory.CreateCssCF2Cpo(cf2Cpo.Width, cf2Cpo.Height, cf2Cpo.Thickness, cf2Cpo.Radius, cf2Cpo.Lip, cf2Cpo.Lip2, cf2Cpo.Lip2angle, cf2Cpo.Distance, material),
				ShapeThinWalledGeneral thinWalledGeneral => GetShapeThinWalledGeneral(thinWalledGeneral, cssFactory, material),
				ShapeTimberRectangle timberRectangle => cssFactory.CreateTimberRectangle(timberRectangle.Width, timberRectangle.Height, material),
				ShapeSteelPairI pairI => CreatePairI(pairI, model, material, cssFactory),
				ShapeSteelPairUc pairUc => CreatePairUc(pairUc, model, material, cssFactory),
				ShapeSteelPairUo pairUo => CreatePairUo(pairUo, model, material, cssFactory),
				ShapeSteelPairLt pairLt => CreatePairLt(pairLt, model, material, cssFactory),
				ShapeSteelPairLu pairLu => CreatePairLu(pairLu, model, material, cssFactory),
				ShapeSteelWeldedI welded_I => cssFactory.CreateWeldedI(material, welded_I.FlangeWidth, welded_I.FlangeThickness, welded_I.WebHeight, welded_I.WebPlateThickness, GetWeld(welded_I.TopFlange, materials[1]), GetWeld(welded_I.BottomFlange, materials[2])),
				ShapeSteelWeldedIAsym weldedIAsym => cssFactory.CreateWeldedIAsym(material, weldedIAsym.TopFlangeWidth, weldedIAsym.TopFlangeThickness, weldedIAsym.BottomFlangeWidth, weldedIAsym.BottomFlangeThickness, weldedIAsym.WebHeight, weldedIAsym.WebPlateThickness, GetWeld(weldedIAsym.TopFlange, materials[1]), GetWeld(weldedIAsym.BottomFlange, materials[2])),
				ShapeSteelBoxFl boxFl => CreateBoxFl(cssFactory, material, materials, boxFl),
				ShapeSteelBoxWeb boxWeb => CreateBoxWeb(cssFactory, material, materials, boxWeb),
				ShapeSteelWeldedT weldedT => cssFactory.CreateWeldedT(material, weldedT.FlangeWidth, weldedT.FlangeThickness, weldedT.WebHeight, weldedT.WebPlateThickness, weldedT.MirrorY, GetWeld(weldedT.Flange, materials[1])),
				ShapeSteelBox2I box2I => cssFactory.CreateBox2I(box2I.Subshape.Width, box2I.Subshape.Height, box2I.Subshape.WebThickness, box2I.Subshape.FlangeThickness, box2I.Subshape.WebFlangeRadius, box2I.Subshape.FlangeTaper, box2I.Subshape.EdgeRadius, material),
				ShapeSteelBox2U box2U => cssFactory.CreateBox2U(box2U.Subshape.Width, box2U.Subshape.Height, box2U.Subshape.WebThickness, box2U.Subshape.FlangeThickness, box2U.Subshape.WebFlangeRadius, box2U.Subshape.EdgeRadius, box2U.Subshape.FlangeTaper, material),
				ShapeSteelBox2L box2L => cssFactory.CreateBox2L(material, box2L.Subshape.Width, box2L.Subshape.Height, box2L.Subshape.Thickness, box2L.Subshape.InnerRadius, box2L.Subshape.EdgeRadius),
				ShapeSteelBox4L box4L => cssFactory.CreateBox4L(material, box4L.Subshape.Width, box4L.Subshape.Height, box4L.Subshape.Thickness, box4L.Subshape.InnerRadius, box4L.Subshape.EdgeRadius),
				ShapeSteelBoxDelta boxDelta => CreateBoxDelta(cssFactory, material, materials, boxDelta),
				ShapeSteelBoxTriangle boxTriangle => CreateBoxTriangle(cssFactory, material, materials, boxTriangle),
				ShapeSteelGcss => GetGeneralCss(model),
				ShapeConcreteRectangle crect => cssFactory.CreateRectangle(crect.Width, crect.Height, material),
				ShapeConcreteO co => cssFactory.CreateShapeO(co.Diameter, material),
				ShapeConcreteS cs => cssFactory.CreateShapeS(cs.H, cs.Bt, cs.Bb, cs.Bw, cs.Tt, cs.Tb, material),
				ShapeConcreteZ cz => cssFactory.CreateShapeZ(cz.H, cz.Bt, cz.Bb, cz.Bw, cz.Tt, cz.Tb, material),
				ShapeConcreteI cI => cssFactory.CreateShapeI(cI.H, cI.Bh, cI.Bs, cI.Ts, cI.Th, cI.Tw, material),
				ShapeConcreteT cT => cssFactory.CreateShapeT(cT.Width, cT.Height, cT.Sh, cT.Th, material),
				ShapeConcreteTInverted cTrev => cssFactory.CreateShapeTrev(cTrev.Width, cTrev.Height, cTrev.Sh, cTrev.Th, material),
				ShapeConcreteL cL => cssFactory.CreateShapeL(cL.H, cL.B, cL.Th, cL.Sh, material),
				ShapeConcreteLInverted cLref => cssFactory.CreateShapeLref(cLref.H, cLref.B, cLref.Th, cLref.Sh, material),
				ShapeConcreteU cU => cssFactory.CreateShapeU(cU.B, cU.H, cU.Tb, cU.Tl, cU.Tr, material),
				ShapeConcreteOHollow cOHollow => cssFactory.CreateShapeOHollow(cOHollow.D, cOHollow.T, material),
				ShapeConcreteTrev1 cTrev1 => cssFactory.CreateShapeTrev1(cTrev1.B, cTrev1.H, cTrev1.Hf, cTrev1.Bw, cTrev1.Hfh1, material),
				ShapeConcreteTrev2 cTrev2 => cssFactory.CreateShapeTrev2(cTrev2.B, cTrev2.H, cTrev2.Hf, cTrev2.Bw, cTrev2.Bwh1, material),
				ShapeConcreteRevU cRevU => cssFactory.CreateBeamShapeRevU(cRevU.H, cRevU.B, cRevU.Tl, cRevU.Tr, cRevU.Tb, material),
				ShapeConcreteIHaunchChamferAssym cIhcA => cssFactory.CreateBeamShapeIHaunchChamferAssym(cIhcA.Bbf, cIhcA.Hbf, cIhcA.Hbfh, cIhcA.Bw, cIhcA.Bwh, cIhcA.H, cIhcA.Bwh, cIhcA.Htf, cIhcA.Btfl, cIhcA.Btfr, material),
				ShapeConcreteTT cTT => cssFactory.CreateShapeTT(cTT.B, cTT.H, cTT.Hf, cTT.Bw, cTT.S, material),
				ShapeConcreteTT1 cTT1 => cssFactory.CreateShapeTT1(cTT1.B, cTT1.H, cTT1.Hf, cTT1.Bw, cTT1.Hfh1, cTT1.Bwh2, cTT1.S, material),
				ShapeConcreteT1 cT1 => cssFactory.CreateShapeT1(cT1.Width, cT1.Height, cT1.Sh, cT1.Th, cT1.Hfh1, material),
				ShapeConcreteT2 cT2 => cssFactory.CreateShapeT2(cT2.Width, cT2.Height, cT2.Sh, cT2.Th, cT2.Bwh1, material),
				ShapeConcreteTChamfer1 cTChamfer1 => cssFactory.CreateShapeTChamfer1(cTChamfer1.B, cTChamfer1.H, cTChamfer1.Hf, cTChamfer1.Bw, cTChamfer1.Hfh2, cTChamfer1.Bwh1, material),
				ShapeConcreteTChamfer2 cTChamfer2 => cssFactory.CreateShapeTChamfer2(cTChamfer2.B, cTChamfer2.H, cTChamfer2.Hf, cTChamfer2.Bw, cTChamfer2.Hfh2, cTChamfer2.Bwh1, cTChamfer2.Bwh2, material),
				ShapeConcreteTrapezoid cTrap => cssFactory.CreateShapeTrapezoid1(cTrap.Height, cTrap.WidthTop, cTrap.WidthBottom, material),
				ShapeConcreteIHaunched cIH => cssFactory.CreateBeamShapeIHaunchChamfer(cIH.Bbf, cIH.Hbf, cIH.Hbfh, cIH.Bw, cIH.H, cIH.Htfh, cIH.Htf, cIH.Btf, cIH.Bbf, material),
				ShapeConcreteBox cBox => cssFactory.CreateBeamShapeBox(cBox.Bw, cBox.Bw2, cBox.Bw3, cBox.H2, cBox.C, cBox.C2, cBox.Htf, cBox.Hf, cBox.Hf2, cBox.O, material),
				ShapeConcreteBox1 cBox1 => cssFactory.CreateBeamShapeBox1(cBox1.Bw, cBox1.Bw2, cBox1.Bw3, cBox1.H2, cBox1.C, cBox1.C2, cBox1.Htf, cBox1.Htf2, cBox1.Hf, cBox1.Hf2, cBox1.O, material),
				ShapeConcreteRectOnTrapezoidSheetNeg rectOnTrapezoidSheetNeg => cssFactory.CreateRectOnTrapezoidSheetNeg(rectOnTrapezoidSheetNeg.Width, rectOnTrapezoidSheetNeg.Height, rectOnTrapezoidSheetNeg.SheetHeight, rectOnTrapezoidSheetNeg.SheetWidthA, rectOnTrapezoidSheetNeg.SheetWidthB, rectOnTrapezoidSheetNeg.SheetWidthBTot, material),
				ShapeConcreteRectOnTrapezoidSheet rectOnTrapezoidSheet => cssFactory.CreateRectOnTrapezoidSheet(rectOnTrapezoidSheet.Width, rectOnTrapezoidSheet.Height, rectOnTrapezoidSheet.SheetHeight, rectOnTrapezoidSheet.SheetWidthA, rectOnTrapezoidSheet.SheetWidthB, rectOnTrapezoidSheet.SheetWidthBTot, material),
				ShapeConcreteOval shapeOval => cssFactory.CreateShapeOval(shapeOval.Width, shapeOval.Height, material),
				_ => throw new NotImplementedException(model.ShapeObj.GetType().Name + " type was not implemented in ConvertToSM method"),
			};

			// Sections without a library parent that are not cold-formed get a rolled section type
			// for the five rolled profile shapes; other shapes keep the type the factory gave
			// them. A thin-walled tube cannot receive a rolled type here because CreateRHS marks
			// it cold-formed.
			if (model.Parent == null && result.Fabrication != FabricationType.ColdFormed)
			{
				CrossSectionType? rolledType = model.ShapeObj switch
				{
					ShapeSteelAngle => CrossSectionType.RolledL,
					ShapeSteelChannel => CrossSectionType.RolledU,
					ShapeSteelCircularHollow => CrossSectionType.RolledCHS,
					ShapeSteelRectangularHollow => CrossSectionType.RolledRHS,
					ShapeSteelI => CrossSectionType.RolledI,
					_ => null,
				};

				if (rolledType.HasValue)
				{
					result.CrossSectionType = rolledType.Value;
				}
			}

			return result;
		}

		/// <summary>
		/// Both tube shapes share one factory call, with outer radius computed as inner radius plus
		/// thickness: inner 6 and thickness 4 give outer 10. The thin-walled tube passes 0 for web
		/// buckling depth and is marked cold-formed, while the steel tube is marked rolled.
		/// SingleComponent later reads that fabrication to choose the shape class.
		/// </summary>
		private static ICrossSection CreateRHS(CssFactory cssFactory, IMaterial material, ICssShape shape)
		{
			switch (shape)
			{
				case ShapeThinWalledRectangularHollow cfRhs:
					var cfHSS = cssFactory.CreateCssSteelRectangularHollow(cfRhs.Height, cfRhs.Width, cfRhs.Thickness, cfRhs.InnerRadius, cfRhs.InnerRadius + cfRhs.Thickness, 0, material);
					cfHSS.Fabrication = FabricationType.ColdFormed;
					return cfHSS;

				case ShapeSteelRectangularHollow rhs:
					var hss = cssFactory.CreateCssSteelRectangularHollow(rhs.Height, rhs.Width, rhs.Thickness, rhs.InnerRadius, rhs.InnerRadius + rhs.Thickness, rhs.WebBucklingDepth, material);
					hss.Fabrication = FabricationType.Rolled;
					return hss;

				default:
					throw new NotImplementedException($"Shape {shape.GetType()} is not supported for RHS creation");
			}
		}

		/// <summary>
		/// When the composed model's component is an MPRL element, the pair is built from that
		/// element's name and table id. Otherwise it is built from the subshape's dimensions. The
		/// spacing is passed on both paths.
		/// </summary>
		private static ICrossSection CreatePairI(ShapeSteelPairI shapeSteelPairI, CssDialogService.Models.ICssModel model, IMaterial material, CssFactory cssFactory)
		{
			if (TryGetComponentMprl(model, out var mprlName, out var mprlId))
			{
				return cssFactory.Create2ISection(material, mprlName, shapeSteelPairI.Distance, mprlId);
			}

			return cssFactory.Create2ISection(
				material,
				shapeSteelPairI.Subshape.Width,
				shapeSteelPairI.Subshape.Height,
				shapeSteelPairI.Subshape.WebThickness,
				shapeSteelPairI.Subshape.FlangeThickness,
				shapeSteelPairI.Subshape.FlangeTaper,
				shapeSteelPairI.Subshape.WebFlangeRadius,
				shapeSteelPairI.Subshape.EdgeRadius,
				shapeSteelPairI.Distance);
		}

		private static ICrossSection CreatePairUc(ShapeSteelPairUc shapeSteelPairUc, CssDialogService.Models.ICssModel model, IMaterial material, CssFactory cssFactory)
		{
			if (TryGetComponentMprl(model, out var mprlName, out var mprlId))
			{
				return cssFactory.Create2UcSection(material, mprlName, shapeSteelPairUc.Distance, mprlId);
			}

			return cssFactory.Create2UcSection(
				material,
				shapeSteelPairUc.Subshape.Width,
				shapeSteelPairUc.Subshape.Height,
				shapeSteelPairUc.Subshape.WebThickness,
				shapeSteelPairUc.Subshape.FlangeThickness,
				shapeSteelPairUc.Subshape.WebFlangeRadius,
				shapeSteelPairUc.Subshape.EdgeRadius,
				shapeSteelPairUc.Subshape.FlangeTaper,
				shapeSteelPairUc.Distance);
		}

		/// <summary>
		/// Same argument order as CreatePairUc, but through the Uo factory call.
		/// </summary>
		private static ICrossSection CreatePairUo(ShapeSteelPairUo shapeSteelPairUo, CssDialogService.Models.ICssModel model, IMaterial material, CssFactory cssFactory)
		{
			if (TryGetComponentMprl(model, out var mprlName, out var mprlId))
			{
				return cssFactory.Create2UoSection(material, mprlName, shapeSteelPairUo.Distance, mprlId);
			}

			return cssFactory.Create2UoSection(
				material,
				shapeSteelPairUo.Subshape.Width,
				shapeSteelPairUo.Subshape.Height,
				shapeSteelPairUo.Subshape.WebThickness,
				shapeSteelPairUo.Subshape.FlangeThickness,
				shapeSteelPairUo.Subshape.WebFlangeRadius,
				shapeSteelPairUo.Subshape.EdgeRadius,
				shapeSteelPairUo.Subshape.FlangeTaper,
				shapeSteelPairUo.Distance);
		}

		/// <summary>
		/// Angle pairs also pass the short-leg-up and mirror flags on both the library path and the
		/// dimension path.
		/// </summary>
		private static ICrossSection CreatePairLt(ShapeSteelPairLt shapeSteelPairLt, CssDialogService.Models.ICssModel model, IMaterial material, CssFactory cssFactory)
		{
			if (TryGetComponentMprl(model, out var mprlName, out var mprlId))
			{
				return cssFactory.Create2LtSection(material, mprlName, shapeSteelPairLt.Distance, shapeSteelPairLt.ShortLegUp, shapeSteelPairLt.MirrorY, mprlId);
			}

			return cssFactory.Create2LtSection(
				material,
				shapeSteelPairLt.Subshape.Width,
				shapeSteelPairLt.Subshape.Height,
				shapeSteelPairLt.Subshape.Thickness,
				shapeSteelPairLt.Subshape.InnerRadius,
				shapeSteelPairLt.Subshape.EdgeRadius,
				shapeSteelPairLt.Distance,
				shapeSteelPairLt.ShortLegUp,
				shapeSteelPairLt.MirrorY);
		}

		/// <summary>
		/// Same two paths and flags as CreatePairLt, but through the Lu factory call.
		/// </summary>
		private static ICrossSection CreatePairLu(ShapeSteelPairLu shapeSteelPairLu, CssDialogService.Models.ICssModel model, IMaterial material, CssFactory cssFactory)
		{
			if (TryGetComponentMprl(model, out var mprlName, out var mprlId))
			{
				return cssFactory.Create2LuSection(material, mprlName, shapeSteelPairLu.Distance, shapeSteelPairLu.ShortLegUp, shapeSteelPairLu.MirrorY, mprlId);
			}

			return cssFactory.Create2LuSection(
				material,
				shapeSteelPairLu.Subshape.Width,
				shapeSteelPairLu.Subshape.Height,
				shapeSteelPairLu.Subshape.Thickness,
				shapeSteelPairLu.Subshape.InnerRadius,
				shapeSteelPairLu.Subshape.EdgeRadius,
				shapeSteelPairLu.Distance,
				shapeSteelPairLu.ShortLegUp,
				shapeSteelPairLu.MirrorY);
		}

		private static ICrossSection CreateTICut(ShapeSteelTICut t, CssDialogService.Models.ICssModel model, IMaterial material, CssFactory cssFactory)
		{
			if (TryGetComponentMprl(model, out var mprlName, out var mprlId))
			{
				return cssFactory.CreateTISection(
					material, mprlName, t.Height, t.MirrorY);
			}

			return cssFactory.CreateTISection(
				material,
				t.Subshape.Width,
				t.Subshape.Height,
				t.Height,
				t.Subshape.WebThickness,
				t.Subshape.FlangeThickness,
				t.Subshape.FlangeTaper,
				t.Subshape.WebFlangeRadius,
				t.Subshape.EdgeRadius,
				t.MirrorY);
		}

		/// <summary>
		/// Adds four ComponentWelds after creation, each joining two components by index:
		/// components 0 and 1 are each welded to 2 and to 3. The order of the Add calls stores the
		/// welds as top-left 0, bottom-left 1, top-right 2, bottom-right 3, which BoxComponent
		/// reads back as 0, 2, 1, 3.
		/// </summary>
		private static ICrossSection CreateBoxFl(CssFactory cssFactory, IMaterial material, IReadOnlyList<IMaterial> materials, ShapeSteelBoxFl shapeSteelBoxFl)
		{
			var result = cssFactory.CreateBoxFl(material, shapeSteelBoxFl.TopFlangeWidth, shapeSteelBoxFl.TopFlangeThickness, shapeSteelBoxFl.BottomFlangeWidth, shapeSteelBoxFl.BottomFlangeThickness, shapeSteelBoxFl.Height, shapeSteelBoxFl.WebThickness, shapeSteelBoxFl.WebDistance);

			// Weld materials follow the FromSM layout: top-left at index 1, top-right at 2,
			// bottom-left at 3 and bottom-right at 4.
			var topLeftWeld = GetWeld(shapeSteelBoxFl.TopLeft, materials[1]);
			var tlConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[0], result.Components.Items[2] };
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = topLeftWeld.Size, WeldType = topLeftWeld.WeldType, Material = topLeftWeld.Material, ConnectedParts = tlConnectedParts });

			var bottomLeftWeld = GetWeld(shapeSteelBoxFl.BottomLeft, materials[3]);
			var blConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[1], result.Components.Items[2] };
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = bottomLeftWeld.Size, WeldType = bottomLeftWeld.WeldType, Material = bottomLeftWeld.Material, ConnectedParts = blConnectedParts });

			var topRightWeld = GetWeld(shapeSteelBoxFl.TopRight, materials[2]);
			var trConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[0], result.Components.Items[3] };
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = topRightWeld.Size, WeldType = topRightWeld.WeldType, Material = topRightWeld.Material, ConnectedParts = trConnectedParts });

			var bottomRightWeld = GetWeld(shapeSteelBoxFl.BottomRight, materials[4]);
			var brConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[1], result.Components.Items[3] };
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = bottomRightWeld.Size, WeldType = bottomRightWeld.WeldType, Material = bottomRightWeld.Material, ConnectedParts = brConnectedParts });

			return result;
		}

		/// <summary>
		/// The height argument is derived as flange distance plus bottom flange thickness: a
		/// distance of 300 and a bottom flange of 15 give 315. Welds are stored in the same order
		/// as in CreateBoxFl, but the bottom welds list component 2 or 3 first and component 1
		/// second.
		/// </summary>
		private static ICrossSection CreateBoxWeb(CssFactory cssFactory, IMaterial material, IReadOnlyList<IMaterial> materials, ShapeSteelBoxWeb shapeSteelBoxWeb)
		{
			var result = cssFactory.CreateBoxWeb(material, shapeSteelBoxWeb.TopFlangeWidth, shapeSteelBoxWeb.TopFlangeThickness, shapeSteelBoxWeb.BottomFlangeWidth, shapeSteelBoxWeb.BottomFlangeThickness, shapeSteelBoxWeb.FlangeDistance + shapeSteelBoxWeb.BottomFlangeThickness, shapeSteelBoxWeb.WebThickness, shapeSteelBoxWeb.FlangeDistance, shapeSteelBoxWeb.MirrorY);

			var topLeftWeld = GetWeld(shapeSteelBoxWeb.TopLeft, materials[1]);
			var tlConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[0], result.Components.Items[2] };
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = topLeftWeld.Size, WeldType = topLeftWeld.WeldType, Material = topLeftWeld.Material, ConnectedParts = tlConnectedParts });

			var bottomLeftWeld = GetWeld(shapeSteelBoxWeb.BottomLeft, materials[3]);
			var blConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[2], result.Components.Items[1] };
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = bottomLeftWeld.Size, WeldType = bottomLeftWeld.WeldType, Material = bottomLeftWeld.Material, ConnectedParts = blConnectedParts });

			var topRightWeld = GetWeld(shapeSteelBoxWeb.TopRight, materials[2]);
			var trConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[0], result.Components.Items[3] };
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = topRightWeld.Size, WeldType = topRightWeld.WeldType, Material = topRightWeld.Material, ConnectedParts = trConnectedParts });

			var bottomRightWeld = GetWeld(shapeSteelBoxWeb.BottomRight, materials[4]);
			var brConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[3], result.Components.Items[1] };
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = bottomRightWeld.Size, WeldType = bottomRightWeld.WeldType, Material = bottomRightWeld.Material, ConnectedParts = brConnectedParts });

			return result;
		}

		/// <summary>
		/// Adds three welds in the stored order top-left, top-right, bottom, joining components
		/// 0–1, 0–2 and 1–2. Their materials come from indices 1, 2 and 3, matching the order in
		/// which WeldedComponent appended them.
		/// </summary>
		private static ICrossSection CreateBoxTriangle(CssFactory cssFactory, IMaterial material, IReadOnlyList<IMaterial> materials, ShapeSteelBoxTriangle shapeSteelBoxTriangle)
		{
			var result = cssFactory.CreateBoxTriangle(material, shapeSteelBoxTriangle.Height, shapeSteelBoxTriangle.Width, shapeSteelBoxTriangle.FlangeThickness, shapeSteelBoxTriangle.WebThickness, shapeSteelBoxTriangle.WebDistance, shapeSteelBoxTriangle.MirrorY);

			var topLeftWeld = GetWeld(shapeSteelBoxTriangle.TopLeft, materials[1]);
			var tlConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent> { result.Components.Items[0], result.Components.Items[1] };
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = topLeftWeld.Size, WeldType = topLeftWeld.WeldType, Material = topLeftWeld.Material, ConnectedParts = tlConnectedParts });

			var topRightWeld = GetWeld(shapeSteelBoxTriangle.TopRight, materials[2]);
			var trConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[0], result.Components.Items[2] };
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = topRightWeld.Size, WeldType = topRightWeld.WeldType, Material = topRightWeld.Material, ConnectedParts = trConnectedParts });

			var blConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[1], result.Components.Items[2] };

			var bottomWeld = GetWeld(shapeSteelBoxTriangle.Bottom, materials[3]);
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = bottomWeld.Size, WeldType = bottomWeld.WeldType, Material = bottomWeld.Material, ConnectedParts = blConnectedParts });

			return result;
		}

		/// <summary>
		/// The shape's alignment goes through ToCssAlignment, which throws on an unlisted value.
		/// Welds are stored as top-left, bottom-left, top-right, bottom-right, joining components
		/// 2–0, 1–2, 3–0 and 1–3, so the 0, 2, 1, 3 reading in BoxComponent matches the shape's
		/// weld order.
		/// </summary>
		private static ICrossSection CreateBoxDelta(CssFactory cssFactory, IMaterial material, IReadOnlyList<IMaterial> materials, ShapeSteelBoxDelta shapeSteelBoxDelta)
		{
			var result = cssFactory.CreateBoxDelta(material, shapeSteelBoxDelta.TopFlangeWidth, shapeSteelBoxDelta.TopFlangeThickness, shapeSteelBoxDelta.BottomFlangeWidth, shapeSteelBoxDelta.BottomFlangeThickness, shapeSteelBoxDelta.WebHeight, shapeSteelBoxDelta.WebPlateThickness, shapeSteelBoxDelta.WebDistance, shapeSteelBoxDelta.Overlap, ToCssAlignment(shapeSteelBoxDelta.Alignment), shapeSteelBoxDelta.MirrorY);

			var tlConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[2], result.Components.Items[0] };
			var topLeft = GetWeld(shapeSteelBoxDelta.TopLeft, materials[1]);
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = topLeft.Size, WeldType = topLeft.WeldType, Material = topLeft.Material, ConnectedParts = tlConnectedParts });

			var blConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[1], result.Components.Items[2] };
			var bottomLeft = GetWeld(shapeSteelBoxDelta.BottomLeft, materials[3]);
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = bottomLeft.Size, WeldType = bottomLeft.WeldType, Material = bottomLeft.Material, ConnectedParts = blConnectedParts });

			var trconnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[3], result.Components.Items[0] };

			var topRight = GetWeld(shapeSteelBoxDelta.TopRight, materials[2]);
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = topRight.Size, WeldType = topRight.WeldType, Material = topRight.Material, ConnectedParts = trconnectedParts });

			var brConnectedParts = new List<GALVENO.StructModel.Libraries.CrossSection.ICssComponent>() { result.Components.Items[1], result.Components.Items[3] };
			var bottomRight = GetWeld(shapeSteelBoxDelta.BottomRight, materials[4]);
			result.Welds.Add(new GALVENO.StructModel.Libraries.CrossSection.Weld.ComponentWeld() { Size = bottomRight.Size, WeldType = bottomRight.WeldType, Material = bottomRight.Material, ConnectedParts = brConnectedParts });
			return result;
		}

		/// <summary>
		/// Converts the editor polyline to the library polyline and then through the geometry
		/// converter, reversing the general cold-formed case in NoComponent.
		/// </summary>
		private static ICrossSection GetShapeThinWalledGeneral(ShapeThinWalledGeneral shapeThinWalledGeneral, CssFactory cssFactory, IMaterial material)
		{
			return cssFactory.CreateCssCFGeneral(SyneLin.GeometricItems.Geometry2DConvertor.Convert(ConvertPolyline(shapeThinWalledGeneral.Centerline)), shapeThinWalledGeneral.Thickness, shapeThinWalledGeneral.Radius, material);
		}

		/// <summary>
		/// Returns null unless the model is a GeneralCrossSectionModel that holds WsData. It
		/// creates empty library data, writes the stored data into slot 0, and lets the general
		/// steel library item rebuild the cross-section with its own CssFactory. The short name
		/// read from that data becomes the MPRL name, and a non-null user name replaces the name.
		/// </summary>
		private static ICrossSection GetGeneralCss(CssDialogService.Models.ICssModel model)
		{
			if (model is not GeneralCrossSectionModel gcss || gcss.WsData == null)
			{
				return null;
			}

			var libData = SimpleCssFactory.CreateGcssData(null);
			var cssData = new CrossSectionData()
			{
				LibraryId = Lib.CssItem_GUID.GeneralSteel,
				LibData = libData,
				CssType = MaterialType.TYPE_STEEL,
			};

			// cssData only wraps libData, so writing through cssData.LibData fills the same object
			// that GetCrossSection receives below.
			cssData.LibData.WriteObject(0, gcss.WsData);

			var item = CssItemFactory.Create(Lib.CssItem_GUID.GeneralSteel);

			var cssFactory = new CssFactory(null, new SyneLin.MprlManager.MprlManager());
			ICrossSection cs = item.GetCrossSection(libData, cssFactory, null, GDBVariant.Default);
			cs.MPRLName = cssData.ReadLibDataShortName();
			if (gcss.UserName != null)
			{
				cs.Name = gcss.UserName;
			}

			return cs;
		}

		/// <summary>
		/// A material with Id -1 is replaced by null, and a null material stays null. The weld type
		/// goes through the matching ConvertWeldType overload, and the size is copied unchanged.
		/// </summary>
		private static CssWeld GetWeld(Weld weld, IMaterial material)
		{
			return new CssWeld(material != null && material.Id == -1 ? null : material, ConvertWeldType(weld.Type), weld.Size);
		}

		/// <summary>
		/// A missing index returns Weld.None, so a section that stores fewer welds than the shape
		/// expects still converts.
		/// </summary>
		private static Weld GetWeld(ICrossSection crossSection, int index)
		{
			if (index >= crossSection.Welds.Count)
			{
				return Weld.None;
			}

			var weld = crossSection.Welds[index];

			return new Weld(ConvertWeldType(weld.WeldType), weld.Size);
		}

		/// <summary>
		/// Returns no material for a missing weld, or for a weld whose material is null or has a
		/// negative Id. The material type is TYPE_UNKNOWN on every path, unlike the main entry,
		/// which FromSM fills from GetMaterialType.
		/// </summary>
		private static (IMaterial? Material, MaterialType MaterialType) GetWeldMaterial(ICrossSection crossSection, int index)
		{
			if (index >= crossSection.Welds.Count)
			{
				return (null, MaterialType.TYPE_UNKNOWN);
			}

			var material = crossSection.Welds[index].Material;
			if (material == null || material.Id < 0)
			{
				return (null, MaterialType.TYPE_UNKNOWN);
			}

			return (material, MaterialType.TYPE_UNKNOWN);
		}

		/// <summary>
		/// Translates member by member, and an unlisted value throws NotImplementedException, so a
		/// member added to one enum needs an arm in both overloads.
		/// </summary>
		private static SyneLin.Connections.Data.WeldTypeCode ConvertWeldType(WeldType weldType)
		{
			// The same enum values with the same meaning
			return weldType switch
			{
				WeldType.Fillet => SyneLin.Connections.Data.WeldTypeCode.Fillet,
				WeldType.Doublebevel => SyneLin.Connections.Data.WeldTypeCode.Doublebevel,
				WeldType.Singlebevel => SyneLin.Connections.Data.WeldTypeCode.Singlebevel,
				WeldType.Unknown => SyneLin.Connections.Data.WeldTypeCode.Unknown,
				WeldType.WithoutWeld => SyneLin.Connections.Data.WeldTypeCode.WithoutWeld,
				WeldType.DoubleVBevel => SyneLin.Connections.Data.WeldTypeCode.DoubleVBevel,
				WeldType.DoubleUBevel => SyneLin.Connections.Data.WeldTypeCode.DoubleUBevel,
				WeldType.SingleVBevel => SyneLin.Connections.Data.WeldTypeCode.SingleVBevel,
				WeldType.SingleUBevel => SyneLin.Connections.Data.WeldTypeCode.SingleUBevel,
				WeldType.Corner => SyneLin.Connections.Data.WeldTypeCode.Corner,
				_ => throw new NotImplementedException($"Uknown weld type {weldType}"),
			};
		}

		/// <summary>
		/// Inverse of the overload above, covering the same members.
		/// </summary>
		private static WeldType ConvertWeldType(SyneLin.Connections.Data.WeldTypeCode weldType)
		{
			// The same enum values with the same meaning
			return weldType switch
			{
				SyneLin.Connections.Data.WeldTypeCode.Fillet => WeldType.Fillet,
				SyneLin.Connections.Data.WeldTypeCode.Doublebevel => WeldType.Doublebevel,
				SyneLin.Connections.Data.WeldTypeCode.Singlebevel => WeldType.Singlebevel,
				SyneLin.Connections.Data.WeldTypeCode.Unknown => WeldType.Unknown,
				SyneLin.Connections.Data.WeldTypeCode.WithoutWeld => WeldType.WithoutWeld,
				SyneLin.Connections.Data.WeldTypeCode.DoubleVBevel => WeldType.DoubleVBevel,
				SyneLin.Connections.Data.WeldTypeCode.DoubleUBevel => WeldType.DoubleUBevel,
				SyneLin.Connections.Data.WeldTypeCode.SingleVBevel => WeldType.SingleVBevel,
				SyneLin.Connections.Data.WeldTypeCode.SingleUBevel => WeldType.SingleUBevel,
				SyneLin.Connections.Data.WeldTypeCode.Corner => WeldType.Corner,
				_ => throw new NotImplementedException($"Uknown weld type {weldType}"),
			};
		}

		/// <summary>
		/// An empty polyline gives an empty library polyline with no start segment. Otherwise a
		/// start-point segment comes first, followed by one segment per source segment holding its
		/// end point. Arcs carry radius, large-arc flag and sweep flag before the end point, which
		/// is the parameter layout the reverse overload reads at indices 0 to 4.
		/// </summary>
		public static SyneLin.GeometricItems.Polyline ConvertPolyline(Polyline polyline)
		{
			if (polyline.Segments.Any())
			{
				var ideaPolyline = new SyneLin.GeometricItems.Polyline();
				ideaPolyline.Segments.Add(SyneLin.GeometricItems.Segment.StartPoint(polyline.StartPoint.X, polyline.StartPoint.Y));
				foreach (var segment in polyline.Segments)
				{
					if (segment is LineSegment line)
					{
						ideaPolyline.Segments.Add(SyneLin.GeometricItems.Segment.LineSegment(line.EndPoint.X, line.EndPoint.Y));
					}
					else if (segment is CircularArcSegment arc)
					{
						ideaPolyline.Segments.Add(SyneLin.GeometricItems.Segment.ArcSegment(arc.Radius, arc.LargeArcFlag, arc.SweepFlag, arc.EndPoint.X, arc.EndPoint.Y));
					}
					else
					{
						throw new NotImplementedException($"Segment type {segment.GetType()} not implemented");
					}
				}

				return ideaPolyline;
			}

			return new SyneLin.GeometricItems.Polyline();
		}

		/// <summary>
		/// Takes the start point from the first segment when it is a start segment; otherwise the
		/// polyline starts at Point2D.Zero. The loop skips that first entry in either case. An
		/// empty input gives Polyline.Empty.
		/// </summary>
		public static Polyline ConvertPolyline(SyneLin.GeometricItems.Polyline polyline)
		{
			if (polyline.Segments.Any())
			{
				var startPoint = Point2D.Zero;
				var segments = new List<ISegment>();

				if (polyline.Segments.First().Type is SyneLin.GeometricItems.SegmentType.Start or SyneLin.GeometricItems.SegmentType.StartPoint)
				{
					startPoint = new Point2D(polyline.Segments.First().Parameters[0], polyline.Segments.First().Parameters[1]);
				}

				var currentPoint = startPoint;
				foreach (var segment in polyline.Segments.Skip(1))
				{
					switch (segment.Type)
					{
						// Line and end segments keep their end point in parameters 0 and 1.
						case SyneLin.GeometricItems.SegmentType.LineSegment:
						case SyneLin.GeometricItems.SegmentType.End:
							currentPoint = new Point2D(segment.Parameters[0], segment.Parameters[1]);
							segments.Add(new LineSegment(currentPoint));
							break;

						// Arc segments keep radius and the two flags in parameters 0 to 2 and the
						// end point in 3 and 4, as written by the forward overload.
						case SyneLin.GeometricItems.SegmentType.ArcSegment:
						case SyneLin.GeometricItems.SegmentType.CircularArc:
							currentPoint = new Point2D(segment.Parameters[3], segment.Parameters[4]);
							segments.Add(new CircularArcSegment(segment.Parameters[0], segment.Parameters[1], segment.Parameters[2], currentPoint));
							break;

						default:
							throw new NotImplementedException($"Segment type {segment.Type} not implemented");
					}
				}

				return new Polyline(startPoint, segments);
			}

			return Polyline.Empty;
		}

		/// <summary>
		/// Succeeds only for a composed model whose component reference is an MPRL element with a
		/// non-empty name; NotNullWhen tells callers that name is non-null when the result is true.
		/// On failure, name is null and table is Guid.Empty.
		/// </summary>
		private static bool TryGetComponentMprl(CssDialogService.Models.ICssModel model, [NotNullWhen(true)] out string? name, out Guid table)
		{
			if (model is CssDialogService.Models.ICssModelComposed composed
			&& composed.Component?.Ref is CssDialogService.Models.CssRef.Mprl mprlRef
			&& !string.IsNullOrEmpty(mprlRef.ElementName))
			{
				name = mprlRef.ElementName;
				table = mprlRef.TableId;
				return true;
			}

			name = null;
			table = Guid.Empty;
			return false;
		}
	}
}
