using System;
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Mathematics;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// Structural steel by EN 1993-1-1: the strengths of the code's grades for plates up to 40 mm
	/// (fy, fu) and over 40 mm (fy40, fu40), and the overstrength factors.
	/// </summary>
	public class MatSteelECEN : MaterialSteel, IMatSteelECEN
	{
		/// <summary>
		/// Plates thicker than this (40 mm) take fy40 and fu40.
		/// </summary>
		private const double PlateThicknessLimit = 0.04;

		private double yieldStrength40;
		private double ultimateStrength40;
		private double gammaOVfy = 1.25;
		private double gammaOVfu = 1.25;
		private SteelDiagramType diagramType = SteelDiagramType.Bilinear;

		/// <summary>
		/// The product library's strengths by plate thickness, if the grade has a table.
		/// </summary>
		public SyneLin.MprlModel.Material.MaterialStrengthProperty MaterialStrength { get; set; }

		public MatSteelECEN()
		{
			SetDefaultPropertiesFromCode(0);
		}

		public MatSteelECEN(MatSteelECEN another)
		{
			MaterialHelperEc2.CopySteelPropertyMaterial(another, this);
			Name = another.Name;
		}

		/// <summary>
		/// Yield strength of plates over 40 mm.
		/// </summary>
		[Unit(UnitConverterType.Stress)]
		public double fy40
		{
			get { return yieldStrength40; }
			set { yieldStrength40 = value; }
		}

		/// <summary>
		/// Ultimate strength of plates over 40 mm.
		/// </summary>
		[Unit(UnitConverterType.Stress)]
		public double fu40
		{
			get { return ultimateStrength40; }
			set { ultimateStrength40 = value; }
		}

		/// <summary>
		/// Overstrength factor of the yield strength (EN 1998-1 6.2).
		/// </summary>
		public double GammaOVfy
		{
			get { return gammaOVfy; }
			set { gammaOVfy = value; }
		}

		/// <summary>
		/// Overstrength factor of the ultimate strength.
		/// </summary>
		public double GammaOVfu
		{
			get { return gammaOVfu; }
			set { gammaOVfu = value; }
		}

		public SteelDiagramType DiagramType
		{
			get { return diagramType; }
			set { diagramType = value; }
		}

		/// <summary>
		/// Stress-strain diagram given by the user (DiagramType User).
		/// </summary>
		public IPolygon2D UserDiagram { get; set; }

		/// <summary>
		/// fy for plates up to 40 mm thick, fy40 for thicker ones (EN 1993-1-1 Table 3.1).
		/// </summary>
		public override double GetFy(double thickness)
		{
			return thickness > PlateThicknessLimit ? fy40 : fy;
		}

		/// <summary>
		/// fu for plates up to 40 mm thick, fu40 for thicker ones (EN 1993-1-1 Table 3.1).
		/// </summary>
		public override double GetFu(double thickness)
		{
			return thickness > PlateThicknessLimit ? fu40 : fu;
		}

		public override object Clone()
		{
			// A new instance, not a memberwise copy: the copy must not share the stored ids.
			return new MatSteelECEN(this);
		}

		/// <summary>
		/// The grades of EN 1993-1-1 Table 3.1 (EN 10025-2): S 235, S 275, S 355, S 450.
		/// </summary>
		protected override void SetDefaultPropertiesFromCode(int position)
		{
			E = 2.1E11;
			G = 8.1E10;
			Poisson = 0.3;
			UnitMass = 7850;
			ThermalExpansion = 1.2E-5;
			SpecificHeat = 600;
			ThermalConductivity = 45;
			switch (position)
			{
				case 0:
					SetGrade("S 235", 235, 360, 215, 360);
					break;
				case 1:
					SetGrade("S 275", 275, 430, 255, 410);
					break;
				case 2:
					SetGrade("S 355", 355, 490, 335, 470);
					break;
				case 3:
					SetGrade("S 450", 440, 550, 410, 550);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(position), position, @"position is out of range");
			}
		}

		private void SetGrade(string name, double fyMPa, double fuMPa, double fy40MPa, double fu40MPa)
		{
			Name = name;
			fy = Conversions.MPaToSystem(fyMPa);
			fu = Conversions.MPaToSystem(fuMPa);
			fy40 = Conversions.MPaToSystem(fy40MPa);
			fu40 = Conversions.MPaToSystem(fu40MPa);
		}
	}
}
