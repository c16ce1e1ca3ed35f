using SyneLin.MprlModel.CrossSections.Characteristics;

namespace SyneLin.MprlModel.CrossSections
{
	/// <summary>
	/// A library cross-section: its shape, its dimensions and its section characteristics.
	/// </summary>
	public interface IMprlCrossSection : IMprlElement
	{
		IMprlCssCharacteristics Characteristics { get; set; }

		IDimension Dimension { get; set; }

		CssType CrossSectionType { get; }
	}

	/// <summary>
	/// The dimensions of a library cross-section (each shape has its own).
	/// </summary>
	public interface IDimension
	{
	}

	public interface ICssDimensionISection : IDimension
	{
		/// <summary>Width.</summary>
		double B { get; set; }

		/// <summary>Depth.</summary>
		double D { get; set; }

		/// <summary>Web thickness.</summary>
		double tw { get; set; }

		/// <summary>Flange thickness.</summary>
		double tf { get; set; }

		/// <summary>Radius between web and flange.</summary>
		double rw { get; set; }

		/// <summary>Slope of the flange.</summary>
		double tapperF { get; set; }

		/// <summary>Radius at the flange end.</summary>
		double r1 { get; set; }
	}

	public interface ICssDimensionChannel : ICssDimensionISection
	{
		double CentroidPosition { get; set; }

		double Degrees { get; set; }
	}

	public interface ICssDimensionAngle : IDimension
	{
		double D { get; set; }

		double B { get; set; }

		double t { get; set; }

		double rw { get; set; }

		double r2 { get; set; }

		double Cx { get; set; }

		double Cy { get; set; }
	}

	public interface ICssDimensionSquareHollow : IDimension
	{
		double D { get; set; }

		double B { get; set; }

		double t { get; set; }

		double r1 { get; set; }

		double r2 { get; set; }
	}

	public interface ICssDimensionRectangularHollow : IDimension
	{
		double D { get; set; }

		double B { get; set; }

		double t { get; set; }

		double r1 { get; set; }

		double r2 { get; set; }
	}

	public interface ICssDimensionCircularHollow : IDimension
	{
		double D { get; set; }

		double t { get; set; }
	}

	public interface ICssDimensionCircularBar : IDimension
	{
		double D { get; set; }
	}

	public interface ICssDimensionWideFlatPlate : IDimension
	{
		double D { get; set; }

		double B { get; set; }
	}
}

namespace SyneLin.MprlModel.CrossSections.Characteristics
{
	/// <summary>
	/// How the section characteristics were got: computed from the exact shape or approximate.
	/// </summary>
	public enum CharacteristicsLevel
	{
		Exact = 0,
		Approximate = 1,
	}

	/// <summary>
	/// Section characteristics of a library cross-section (area, shear areas, moments of inertia,
	/// section moduli, torsion); radii of gyration and principal values follow from them.
	/// </summary>
	public interface IMprlCssCharacteristics
	{
		CharacteristicsLevel Level { get; set; }

		double A { get; set; }

		double Av1 { get; set; }

		double Av2 { get; set; }

		double Iy { get; set; }

		double Iz { get; set; }

		double Iyz { get; set; }

		double ry { get; }

		double rz { get; }

		double r1 { get; }

		double r2 { get; }

		double Wel1 { get; set; }

		double Wel2 { get; set; }

		double I1 { get; }

		double I2 { get; }

		double Alpha { get; }

		double It { get; set; }

		double Iw { get; set; }

		double y0 { get; set; }

		double z0 { get; set; }

		double Wpl1 { get; set; }

		double Wpl2 { get; set; }
	}
}
