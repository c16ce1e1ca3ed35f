namespace SyneLin.OpenModel.CrossSection
{
	/// <summary>
	/// Fills a cross-section given by parameters with a shape kind and its dimensions (metres,
	/// radians), each dimension a ParameterDouble named as in the calls.
	/// </summary>
	public static class CrossSectionFactory
	{
		/// <summary>Rolled I: width, height, web and flange thicknesses, root radius, flange slope, flange edge radius.</summary>
		public static void FillRolledI(CrossSectionParameter css, double b, double h, double tw, double tf, double r, double slope, double r1)
		{
			Fill(css, CrossSectionType.RolledI, ("B", b), ("H", h), ("Tw", tw), ("Tf", tf), ("R", r), ("Slope", slope), ("R1", r1));
		}

		/// <summary>Welded symmetric I: flange width, web height (between the flanges), web and flange thicknesses.</summary>
		public static void FillWeldedI(CrossSectionParameter css, double b, double hw, double tw, double tf)
		{
			Fill(css, CrossSectionType.IProfileWelded, ("B", b), ("Hw", hw), ("Tw", tw), ("Tf", tf));
		}

		/// <summary>I shape: total height, top and bottom flange widths and thicknesses, web thickness.</summary>
		public static void FillShapeI(CrossSectionParameter css, double h, double bTop, double bBottom, double tfTop, double tfBottom, double tw)
		{
			Fill(css, CrossSectionType.ShapeI, ("H", h), ("Bh", bTop), ("Bs", bBottom), ("Th", tfTop), ("Ts", tfBottom), ("Tw", tw));
		}

		/// <summary>Welded asymmetric I: top and bottom flange widths, web height, web, top and bottom flange thicknesses.</summary>
		public static void FillWeldedAsymI(CrossSectionParameter css, double bTop, double bBottom, double hw, double tw, double tfTop, double tfBottom)
		{
			Fill(css, CrossSectionType.IWeldedAsymmetric, ("Bh", bTop), ("Bs", bBottom), ("Hw", hw), ("Tw", tw), ("Th", tfTop), ("Ts", tfBottom));
		}

		/// <summary>Solid rectangle: width and height.</summary>
		public static void FillRectangle(CrossSectionParameter css, double b, double h)
		{
			Fill(css, CrossSectionType.Rectangle, ("Width", b), ("Height", h));
		}

		/// <summary>Solid circle: diameter.</summary>
		public static void FillCircle(CrossSectionParameter css, double d)
		{
			Fill(css, CrossSectionType.Circle, ("D", d));
		}

		/// <summary>Circular hollow section: radius and wall thickness.</summary>
		public static void FillOHollow(CrossSectionParameter css, double r, double t)
		{
			Fill(css, CrossSectionType.RolledCHS, ("R", r), ("T", t));
		}

		/// <summary>Rolled rectangular hollow section: height, width, wall and flange thicknesses, outer radius, inner radius.</summary>
		public static void FillRolledRHS(CrossSectionParameter css, double h, double b, double tw, double tf, double r, double r1)
		{
			Fill(css, CrossSectionType.RolledRHS, ("H", h), ("B", b), ("Tw", tw), ("Tf", tf), ("R", r), ("R1", r1));
		}

		/// <summary>Welded box of two flanges and two webs: top and bottom flange widths, web height, web thickness, web distance, top and bottom flange thicknesses.</summary>
		public static void FillWeldedBoxFlange(CrossSectionParameter css, double bTop, double bBottom, double hw, double tw, double webDistance, double tfTop, double tfBottom)
		{
			Fill(css, CrossSectionType.BoxWeldedFlange, ("Bh", bTop), ("Bs", bBottom), ("Hw", hw), ("Tw", tw), ("Bm", webDistance), ("Th", tfTop), ("Ts", tfBottom));
		}

		/// <summary>Rolled channel: height, width, web and flange thicknesses, root radius, flange edge radius, flange slope, whether it is mirrored.</summary>
		public static void FillRolledChannel(CrossSectionParameter css, double h, double b, double tw, double tf, double r, double r1, double slope, bool mirrored)
		{
			Fill(css, CrossSectionType.RolledChannel, ("H", h), ("B", b), ("Tw", tw), ("Tf", tf), ("R", r), ("R1", r1), ("Slope", slope), ("Mirrored", mirrored ? 1 : 0));
		}

		/// <summary>Rolled angle: width, height, thickness, root radius, leg edge radius, leg slope, mirrored about y and z.</summary>
		public static void FillRolledAngle(CrossSectionParameter css, double b, double h, double t, double r, double r1, double slope, bool mirrorY, bool mirrorZ)
		{
			Fill(css, CrossSectionType.RolledAngle, ("B", b), ("H", h), ("T", t), ("R", r), ("R1", r1), ("Slope", slope), ("MirrorY", mirrorY ? 1 : 0), ("MirrorZ", mirrorZ ? 1 : 0));
		}

		/// <summary>Welded T: flange width, web height, web and flange thicknesses, whether it is upside down.</summary>
		public static void FillWeldedT(CrossSectionParameter css, double b, double hw, double tw, double tf, bool mirrored)
		{
			Fill(css, CrossSectionType.WeldedT, ("B", b), ("Hw", hw), ("Tw", tw), ("Tf", tf), ("Mirrored", mirrored ? 1 : 0));
		}

		/// <summary>Two angles back to back: height, leg width, thickness, distance between them, mirrored about y and z.</summary>
		public static void FillComposedDblLt(CrossSectionParameter css, double h, double b, double t, double distance, bool mirrorY, bool mirrorZ)
		{
			Fill(css, CrossSectionType.ComposedDoubleAngle, ("H", h), ("B", b), ("T", t), ("Distance", distance), ("MirrorY", mirrorY ? 1 : 0), ("MirrorZ", mirrorZ ? 1 : 0));
		}

		private static void Fill(CrossSectionParameter css, CrossSectionType type, params (string Name, double Value)[] parameters)
		{
			css.CrossSectionType = type;
			css.Parameters.Clear();
			foreach (var parameter in parameters)
			{
				css.Parameters.Add(new ParameterDouble { Name = parameter.Name, Value = parameter.Value });
			}
		}
	}
}
