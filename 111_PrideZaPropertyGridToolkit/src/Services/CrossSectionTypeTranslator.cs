/*
 * Maps each cross-section type to a display name taken from the resource class. The table is built
 * lazily on the first Convert call and reused from then on. Several types share one name, so the
 * mapping cannot be reversed. For example, all seven Welded variants and both ribbed welded types
 * give the same welded-box string. A type with no entry yields an empty string rather than an
 * error.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using System;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Toolkit.Services
{
	/// <summary>
	/// Holds no state apart from the cached table, so callers need no instance or setup before
	/// calling Convert.
	/// </summary>
	public static class CrossSectionTypeTranslator
	{
		/// <summary>
		/// Called only through the Lazy field below. Every resource string is read at that moment,
		/// so any later change to the resource culture does not affect the text Convert returns.
		/// Keys must stay unique: the collection initializer calls Add for each entry, and a
		/// repeated key would throw an ArgumentException the first time Convert is used.
		/// </summary>
		static Dictionary<CrossSectionType, string> Initialize()
		{
			// Besides the welded group, other keys share one string as well. Tube and TubeSpecial
			// do, RolledI and RolledIfillet do, RolledL and Rolled2L both use the L parameter
			// text, and TShape, TShape_2 and TShape_3 share one name. RolledTfillet maps to
			// RolledTI while RolledT has its own entry. Unknown has a real entry, so it returns
			// text of its own and not the empty string used for unmapped types.
			return new Dictionary<CrossSectionType, string>
			{
                // beam shapes
                { CrossSectionType.BeamShapeBox, SyneLin.WsLibCssService.Properties.Resources.BeamShapeBox_Name },
				{ CrossSectionType.BeamShapeBox1, SyneLin.WsLibCssService.Properties.Resources.BeamShapeBox1_Name },
				{ CrossSectionType.BeamShapeIHaunchChamfer, SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamfer_Name },
				{ CrossSectionType.BeamShapeIHaunchChamferAssym, SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_Name },
				{ CrossSectionType.BeamShapeIrevDegen, SyneLin.WsLibCssService.Properties.Resources.BeamShapeIrevDegen_Name },
				{ CrossSectionType.BeamShapeIrevDegenAdd, SyneLin.WsLibCssService.Properties.Resources.BeamShapeIrevDegenAdd_Name },
				{ CrossSectionType.BeamShapeIZDegen, SyneLin.WsLibCssService.Properties.Resources.BeamShapeIZDegen_Name },
				{ CrossSectionType.BeamShapeLDegen, SyneLin.WsLibCssService.Properties.Resources.BeamShapeLDegen_Name },
				{ CrossSectionType.BeamShapeRevU, SyneLin.WsLibCssService.Properties.Resources.BeamShapeRevU_Name },
				{ CrossSectionType.BeamShapeTrevDegen, SyneLin.WsLibCssService.Properties.Resources.BeamShapeTrevDegen_Name },
				{ CrossSectionType.BeamShapeTrevDegenAdd, SyneLin.WsLibCssService.Properties.Resources.BeamShapeTrevDegenAdd_Name },
				{ CrossSectionType.BeamShapeTrevChamferHaunchD, SyneLin.WsLibCssService.Properties.Resources.BeamShapeTrevChamferHaunchD_Name },
				{ CrossSectionType.BeamShapeTrevChamferHaunchS, SyneLin.WsLibCssService.Properties.Resources.BeamShapeTrevChamferHaunchS_Name },
				{ CrossSectionType.BeamShapeZDegen, SyneLin.WsLibCssService.Properties.Resources.BeamShapeZDegen_Name },
                // welded shapes
				{ CrossSectionType.Welded1, SyneLin.WsLibCssService.Properties.Resources.WeldedBox },
				{ CrossSectionType.Welded2, SyneLin.WsLibCssService.Properties.Resources.WeldedBox },
				{ CrossSectionType.Welded3, SyneLin.WsLibCssService.Properties.Resources.WeldedBox },
				{ CrossSectionType.Welded4, SyneLin.WsLibCssService.Properties.Resources.WeldedBox },
				{ CrossSectionType.Welded5, SyneLin.WsLibCssService.Properties.Resources.WeldedBox },
				{ CrossSectionType.Welded6, SyneLin.WsLibCssService.Properties.Resources.WeldedBox },
				{ CrossSectionType.WeldedRibbedOutput, SyneLin.WsLibCssService.Properties.Resources.WeldedBox },
				{ CrossSectionType.WeldedRibbedUser, SyneLin.WsLibCssService.Properties.Resources.WeldedBox },
				{ CrossSectionType.Welded7, SyneLin.WsLibCssService.Properties.Resources.WeldedBox },
                // thin walled shapes
				{ CrossSectionType.ThinWalledCToSpecial, SyneLin.WsLibCssService.Properties.Resources.CF2CoTT },
				{ CrossSectionType.ThinWalledCToSpecial2, SyneLin.WsLibCssService.Properties.Resources.CF2CoTT },
				{ CrossSectionType.ThinWalledCTt, SyneLin.WsLibCssService.Properties.Resources.CFCtt },
				{ CrossSectionType.ThinWalledCTt2, SyneLin.WsLibCssService.Properties.Resources.CFCtt },
				{ CrossSectionType.ThinWalledFree, SyneLin.WsLibCssService.Properties.Resources.ThinWalledShape },
				{ CrossSectionType.ThinWalledLTt, SyneLin.WsLibCssService.Properties.Resources.CFLtt },
				{ CrossSectionType.ThinWalledLgenTt, SyneLin.WsLibCssService.Properties.Resources.CFLgentt },
				{ CrossSectionType.ThinWalledOmegaTt, SyneLin.WsLibCssService.Properties.Resources.CFOmegaTT },
				{ CrossSectionType.ThinWalledRegPolTt, SyneLin.WsLibCssService.Properties.Resources.CFRegPolTT },
				{ CrossSectionType.ThinWalledSigmaTt, SyneLin.WsLibCssService.Properties.Resources.CFSigmaTT },
				{ CrossSectionType.ThinWalledUTt, SyneLin.WsLibCssService.Properties.Resources.CFUtt },
				{ CrossSectionType.ThinWalledZTt, SyneLin.WsLibCssService.Properties.Resources.CFZtt },
				{ CrossSectionType.ThinWalledZedTt, SyneLin.WsLibCssService.Properties.Resources.CFZedTT },
                // composite girders
				{ CrossSectionType.CompositeBeamBox, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamBox_Name },
				{ CrossSectionType.CompositeBeamBox1, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamBox1_Name },
				{ CrossSectionType.CompositeBeamIgenT, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamIgenT_Name },
				{ CrossSectionType.CompositeBeamLLeft, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamLLeft_Name },
				{ CrossSectionType.CompositeBeamPlate, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamPlate_Name },
				{ CrossSectionType.CompositeBeamRResT, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamRResT_Name },
				{ CrossSectionType.CompositeBeamRResT1, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamRResT1_Name },
				{ CrossSectionType.CompositeBeamRT, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamRT_Name },
				{ CrossSectionType.CompositeBeamShapeChamf, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamShapeChamf_Name },
				{ CrossSectionType.CompositeBeamShapeChamfAssym, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamShapeChamfAssym_Name },
				{ CrossSectionType.CompositeBeamShapeIgen, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamShapeIgen_Name },
				{ CrossSectionType.CompositeBeamShapeIT, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamShapeIT_Name },
				{ CrossSectionType.CompositeBeamShapeITAssym, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamShapeITAssym_Name },
				{ CrossSectionType.CompositeBeamShapeTT, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamShapeTT_Name },
				{ CrossSectionType.CompositeBeamTLeft, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamTLeft_Name },
				{ CrossSectionType.CompositeBeamTrapezoid, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamTrapezoid_Name },
				{ CrossSectionType.CompositeBeamTresT, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamTresT_Name },
				{ CrossSectionType.CompositeBeamTrev, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamTrev_Name },
				{ CrossSectionType.CompositeBeamTrevResI, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamTrevResI_Name },
				{ CrossSectionType.CompositeBeamTrevResI1, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamTrevResI1_Name },
				{ CrossSectionType.CompositeBeamTrevResR, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamTrevResR_Name },
				{ CrossSectionType.CompositeBeamTrevResR1, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamTrevResR1_Name },
				{ CrossSectionType.CompositeBeamTrevT, SyneLin.WsLibCssService.Properties.Resources.CompositeBeamTrevT_Name },
                // general
				{ CrossSectionType.General, SyneLin.WsLibCssService.Properties.Resources.General },
				{ CrossSectionType.GeneralConcrete, SyneLin.WsLibCssService.Properties.Resources.GeneralConcrete },
				{ CrossSectionType.GeneralSteel, SyneLin.WsLibCssService.Properties.Resources.GeneralSteel },
                // tube
				{ CrossSectionType.Tube, SyneLin.WsLibCssService.Properties.Resources.Tube },
				{ CrossSectionType.TubeSpecial, SyneLin.WsLibCssService.Properties.Resources.Tube },
                // welded sections
				{ CrossSectionType.Tapered2Girder, SyneLin.WsLibCssService.Properties.Resources.Igh },
				{ CrossSectionType.Tapered2Nonsym, SyneLin.WsLibCssService.Properties.Resources.Ign },
				{ CrossSectionType.Tapered1Symmetric, SyneLin.WsLibCssService.Properties.Resources.IwTT },
				{ CrossSectionType.Tapered1NonSymmetric, SyneLin.WsLibCssService.Properties.Resources.IwnTT },
				{ CrossSectionType.LShape, SyneLin.WsLibCssService.Properties.Resources.LShape },
				{ CrossSectionType.LShapeMirrored, SyneLin.WsLibCssService.Properties.Resources.LShapeMirrored },
				{ CrossSectionType.OShape, SyneLin.WsLibCssService.Properties.Resources.OShape },
				{ CrossSectionType.OneComponent, SyneLin.WsLibCssService.Properties.Resources.OneComponentCss },
				{ CrossSectionType.Oval, SyneLin.WsLibCssService.Properties.Resources.Oval },
				{ CrossSectionType.Rectangle, SyneLin.WsLibCssService.Properties.Resources.Rectangle },
				{ CrossSectionType.RHSg, SyneLin.WsLibCssService.Properties.Resources.RHSg },
				{ CrossSectionType.Rolled2I, SyneLin.WsLibCssService.Properties.Resources.Rolled2I },
				{ CrossSectionType.Rolled2L, SyneLin.WsLibCssService.Properties.Resources.RolledLPar },
				{ CrossSectionType.Rolled2Lt, SyneLin.WsLibCssService.Properties.Resources.Rolled2Lt },
				{ CrossSectionType.Rolled2Lu, SyneLin.WsLibCssService.Properties.Resources.Rolled2Lu },
				{ CrossSectionType.Rolled2UC, SyneLin.WsLibCssService.Properties.Resources.Rolled2Uc },
				{ CrossSectionType.Rolled2UO, SyneLin.WsLibCssService.Properties.Resources.Rolled2Uo },
				{ CrossSectionType.RolledCHS, SyneLin.WsLibCssService.Properties.Resources.RolledCHS },
				{ CrossSectionType.RolledI, SyneLin.WsLibCssService.Properties.Resources.RolledIPar },
				{ CrossSectionType.RolledIfillet, SyneLin.WsLibCssService.Properties.Resources.RolledIPar },
				{ CrossSectionType.RolledIU, SyneLin.WsLibCssService.Properties.Resources.RolledIU },
				{ CrossSectionType.RolledL, SyneLin.WsLibCssService.Properties.Resources.RolledLPar },
				{ CrossSectionType.RolledRHS, SyneLin.WsLibCssService.Properties.Resources.RolledRhsPar },
				{ CrossSectionType.RolledRHSfillet, SyneLin.WsLibCssService.Properties.Resources.RolledRhsPar },
				{ CrossSectionType.RolledT, SyneLin.WsLibCssService.Properties.Resources.RolledT },
				{ CrossSectionType.RolledTfillet, SyneLin.WsLibCssService.Properties.Resources.RolledTI },
				{ CrossSectionType.RolledU, SyneLin.WsLibCssService.Properties.Resources.RolledUPar },
				{ CrossSectionType.RolledUfillet, SyneLin.WsLibCssService.Properties.Resources.RolledUPar },
				{ CrossSectionType.SShape, SyneLin.WsLibCssService.Properties.Resources.SShape },
				{ CrossSectionType.SolidClosed, SyneLin.WsLibCssService.Properties.Resources.SolidClosed },
				{ CrossSectionType.TShape, SyneLin.WsLibCssService.Properties.Resources.TShape },
				{ CrossSectionType.TShapeRev, SyneLin.WsLibCssService.Properties.Resources.TShaperev },
				{ CrossSectionType.TShape_2, SyneLin.WsLibCssService.Properties.Resources.TShape },
				{ CrossSectionType.TShape_3, SyneLin.WsLibCssService.Properties.Resources.TShape },
				{ CrossSectionType.TimberRectangle, SyneLin.WsLibCssService.Properties.Resources.TimberRectangle },
				{ CrossSectionType.TrapezoidalShape, SyneLin.WsLibCssService.Properties.Resources.TrapezoidalShape },
				{ CrossSectionType.TTShape, SyneLin.WsLibCssService.Properties.Resources.TTShape },
				{ CrossSectionType.TTShape_2, SyneLin.WsLibCssService.Properties.Resources.TTShape },
				{ CrossSectionType.Ttfh, SyneLin.WsLibCssService.Properties.Resources.Ttfh },
				{ CrossSectionType.Ttfhrev, SyneLin.WsLibCssService.Properties.Resources.Ttfhrev },
				{ CrossSectionType.TwTT, SyneLin.WsLibCssService.Properties.Resources.TwTT },
				{ CrossSectionType.Twh, SyneLin.WsLibCssService.Properties.Resources.Twh },
				{ CrossSectionType.Twhrev, SyneLin.WsLibCssService.Properties.Resources.Twhrev },
				{ CrossSectionType.UShape, SyneLin.WsLibCssService.Properties.Resources.UShape },
				{ CrossSectionType.Unknown, SyneLin.WsLibCssService.Properties.Resources.Unknown },
				{ CrossSectionType.ZShape, SyneLin.WsLibCssService.Properties.Resources.ZShape }
			};
		}

		/// <summary>
		/// Returns the display name for a type, or string.Empty for any enum value without an
		/// entry, including values cast from integers outside the enum. For example,
		/// Convert(CrossSectionType.Welded5) returns the same text as
		/// Convert(CrossSectionType.Welded1). Convert(CrossSectionType.Unknown) returns the Unknown
		/// resource text.
		/// </summary>
		public static string Convert(CrossSectionType crossSection)
		{
			// Reading Value runs Initialize on the first call only. If Initialize throws, a Lazy
			// created with the default mode caches that exception and rethrows it on every later
			// call.
			if (_translations.Value.ContainsKey(crossSection))
			{
				// The table is private and is only read after it is built, so a key found by
				// ContainsKey is still present for this indexer lookup.
				return _translations.Value[crossSection];
			}

			// Unmapped types end here, for example enum members added later without a matching
			// entry above.
			return string.Empty;
		}

		/// <summary>
		/// The static field initializer runs before Convert can first read it, even though it is
		/// declared after the methods. The default Lazy mode lets concurrent first callers share a
		/// single Initialize run and one dictionary.
		/// </summary>
		private static Lazy<Dictionary<CrossSectionType, string>> _translations = new Lazy<Dictionary<CrossSectionType, string>>(Initialize);
	}
}
