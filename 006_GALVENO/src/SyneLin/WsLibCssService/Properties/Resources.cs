using System.Globalization;
using System.Resources;

namespace SyneLin.WsLibCssService.Properties
{
	/// <summary>
	/// The library service's string table SyneLin.WsLibCssService.Properties.Resources, read by name
	/// for the current UI culture. Only the names its callers read are here; Resources.resx beside it
	/// holds the texts the first commit gives (none yet), so a name without one reads as null.
	/// </summary>
	public class Resources
	{
		private static ResourceManager resourceMan;

		internal Resources()
		{
		}

		public static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("SyneLin.WsLibCssService.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		public static CultureInfo Culture { get; set; }

		/// <summary>
		/// The message of a Poisson's ratio outside its range (015's material panel).
		/// </summary>
		public static string PoissonValidation => ResourceManager.GetString("PoissonValidation", Culture);

		/// <summary>
		/// The names of the cross-section types (111's CrossSectionTypeTranslator).
		/// </summary>
		public static string BeamShapeBox_Name => ResourceManager.GetString("BeamShapeBox_Name", Culture);
		public static string BeamShapeBox1_Name => ResourceManager.GetString("BeamShapeBox1_Name", Culture);
		public static string BeamShapeIHaunchChamfer_Name => ResourceManager.GetString("BeamShapeIHaunchChamfer_Name", Culture);
		public static string BeamShapeIHaunchChamferAssym_Name => ResourceManager.GetString("BeamShapeIHaunchChamferAssym_Name", Culture);
		public static string BeamShapeIrevDegen_Name => ResourceManager.GetString("BeamShapeIrevDegen_Name", Culture);
		public static string BeamShapeIrevDegenAdd_Name => ResourceManager.GetString("BeamShapeIrevDegenAdd_Name", Culture);
		public static string BeamShapeIZDegen_Name => ResourceManager.GetString("BeamShapeIZDegen_Name", Culture);
		public static string BeamShapeLDegen_Name => ResourceManager.GetString("BeamShapeLDegen_Name", Culture);
		public static string BeamShapeRevU_Name => ResourceManager.GetString("BeamShapeRevU_Name", Culture);
		public static string BeamShapeTrevDegen_Name => ResourceManager.GetString("BeamShapeTrevDegen_Name", Culture);
		public static string BeamShapeTrevDegenAdd_Name => ResourceManager.GetString("BeamShapeTrevDegenAdd_Name", Culture);
		public static string BeamShapeTrevChamferHaunchD_Name => ResourceManager.GetString("BeamShapeTrevChamferHaunchD_Name", Culture);
		public static string BeamShapeTrevChamferHaunchS_Name => ResourceManager.GetString("BeamShapeTrevChamferHaunchS_Name", Culture);
		public static string BeamShapeZDegen_Name => ResourceManager.GetString("BeamShapeZDegen_Name", Culture);
		public static string WeldedBox => ResourceManager.GetString("WeldedBox", Culture);
		public static string CF2CoTT => ResourceManager.GetString("CF2CoTT", Culture);
		public static string CFCtt => ResourceManager.GetString("CFCtt", Culture);
		public static string ThinWalledShape => ResourceManager.GetString("ThinWalledShape", Culture);
		public static string CFLtt => ResourceManager.GetString("CFLtt", Culture);
		public static string CFLgentt => ResourceManager.GetString("CFLgentt", Culture);
		public static string CFOmegaTT => ResourceManager.GetString("CFOmegaTT", Culture);
		public static string CFRegPolTT => ResourceManager.GetString("CFRegPolTT", Culture);
		public static string CFSigmaTT => ResourceManager.GetString("CFSigmaTT", Culture);
		public static string CFUtt => ResourceManager.GetString("CFUtt", Culture);
		public static string CFZtt => ResourceManager.GetString("CFZtt", Culture);
		public static string CFZedTT => ResourceManager.GetString("CFZedTT", Culture);
		public static string CompositeBeamBox_Name => ResourceManager.GetString("CompositeBeamBox_Name", Culture);
		public static string CompositeBeamBox1_Name => ResourceManager.GetString("CompositeBeamBox1_Name", Culture);
		public static string CompositeBeamIgenT_Name => ResourceManager.GetString("CompositeBeamIgenT_Name", Culture);
		public static string CompositeBeamLLeft_Name => ResourceManager.GetString("CompositeBeamLLeft_Name", Culture);
		public static string CompositeBeamPlate_Name => ResourceManager.GetString("CompositeBeamPlate_Name", Culture);
		public static string CompositeBeamRResT_Name => ResourceManager.GetString("CompositeBeamRResT_Name", Culture);
		public static string CompositeBeamRResT1_Name => ResourceManager.GetString("CompositeBeamRResT1_Name", Culture);
		public static string CompositeBeamRT_Name => ResourceManager.GetString("CompositeBeamRT_Name", Culture);
		public static string CompositeBeamShapeChamf_Name => ResourceManager.GetString("CompositeBeamShapeChamf_Name", Culture);
		public static string CompositeBeamShapeChamfAssym_Name => ResourceManager.GetString("CompositeBeamShapeChamfAssym_Name", Culture);
		public static string CompositeBeamShapeIgen_Name => ResourceManager.GetString("CompositeBeamShapeIgen_Name", Culture);
		public static string CompositeBeamShapeIT_Name => ResourceManager.GetString("CompositeBeamShapeIT_Name", Culture);
		public static string CompositeBeamShapeITAssym_Name => ResourceManager.GetString("CompositeBeamShapeITAssym_Name", Culture);
		public static string CompositeBeamShapeTT_Name => ResourceManager.GetString("CompositeBeamShapeTT_Name", Culture);
		public static string CompositeBeamTLeft_Name => ResourceManager.GetString("CompositeBeamTLeft_Name", Culture);
		public static string CompositeBeamTrapezoid_Name => ResourceManager.GetString("CompositeBeamTrapezoid_Name", Culture);
		public static string CompositeBeamTresT_Name => ResourceManager.GetString("CompositeBeamTresT_Name", Culture);
		public static string CompositeBeamTrev_Name => ResourceManager.GetString("CompositeBeamTrev_Name", Culture);
		public static string CompositeBeamTrevResI_Name => ResourceManager.GetString("CompositeBeamTrevResI_Name", Culture);
		public static string CompositeBeamTrevResI1_Name => ResourceManager.GetString("CompositeBeamTrevResI1_Name", Culture);
		public static string CompositeBeamTrevResR_Name => ResourceManager.GetString("CompositeBeamTrevResR_Name", Culture);
		public static string CompositeBeamTrevResR1_Name => ResourceManager.GetString("CompositeBeamTrevResR1_Name", Culture);
		public static string CompositeBeamTrevT_Name => ResourceManager.GetString("CompositeBeamTrevT_Name", Culture);
		public static string General => ResourceManager.GetString("General", Culture);
		public static string GeneralConcrete => ResourceManager.GetString("GeneralConcrete", Culture);
		public static string GeneralSteel => ResourceManager.GetString("GeneralSteel", Culture);
		public static string Tube => ResourceManager.GetString("Tube", Culture);
		public static string Igh => ResourceManager.GetString("Igh", Culture);
		public static string Ign => ResourceManager.GetString("Ign", Culture);
		public static string IwTT => ResourceManager.GetString("IwTT", Culture);
		public static string IwnTT => ResourceManager.GetString("IwnTT", Culture);
		public static string LShape => ResourceManager.GetString("LShape", Culture);
		public static string LShapeMirrored => ResourceManager.GetString("LShapeMirrored", Culture);
		public static string OShape => ResourceManager.GetString("OShape", Culture);
		public static string OneComponentCss => ResourceManager.GetString("OneComponentCss", Culture);
		public static string Oval => ResourceManager.GetString("Oval", Culture);
		public static string Rectangle => ResourceManager.GetString("Rectangle", Culture);
		public static string RHSg => ResourceManager.GetString("RHSg", Culture);
		public static string Rolled2I => ResourceManager.GetString("Rolled2I", Culture);
		public static string RolledLPar => ResourceManager.GetString("RolledLPar", Culture);
		public static string Rolled2Lt => ResourceManager.GetString("Rolled2Lt", Culture);
		public static string Rolled2Lu => ResourceManager.GetString("Rolled2Lu", Culture);
		public static string Rolled2Uc => ResourceManager.GetString("Rolled2Uc", Culture);
		public static string Rolled2Uo => ResourceManager.GetString("Rolled2Uo", Culture);
		public static string RolledCHS => ResourceManager.GetString("RolledCHS", Culture);
		public static string RolledIPar => ResourceManager.GetString("RolledIPar", Culture);
		public static string RolledIU => ResourceManager.GetString("RolledIU", Culture);
		public static string RolledRhsPar => ResourceManager.GetString("RolledRhsPar", Culture);
		public static string RolledT => ResourceManager.GetString("RolledT", Culture);
		public static string RolledTI => ResourceManager.GetString("RolledTI", Culture);
		public static string RolledUPar => ResourceManager.GetString("RolledUPar", Culture);
		public static string SShape => ResourceManager.GetString("SShape", Culture);
		public static string SolidClosed => ResourceManager.GetString("SolidClosed", Culture);
		public static string TShape => ResourceManager.GetString("TShape", Culture);
		public static string TShaperev => ResourceManager.GetString("TShaperev", Culture);
		public static string TimberRectangle => ResourceManager.GetString("TimberRectangle", Culture);
		public static string TrapezoidalShape => ResourceManager.GetString("TrapezoidalShape", Culture);
		public static string TTShape => ResourceManager.GetString("TTShape", Culture);
		public static string Ttfh => ResourceManager.GetString("Ttfh", Culture);
		public static string Ttfhrev => ResourceManager.GetString("Ttfhrev", Culture);
		public static string TwTT => ResourceManager.GetString("TwTT", Culture);
		public static string Twh => ResourceManager.GetString("Twh", Culture);
		public static string Twhrev => ResourceManager.GetString("Twhrev", Culture);
		public static string UShape => ResourceManager.GetString("UShape", Culture);
		public static string Unknown => ResourceManager.GetString("Unknown", Culture);
		public static string ZShape => ResourceManager.GetString("ZShape", Culture);
	}
}
