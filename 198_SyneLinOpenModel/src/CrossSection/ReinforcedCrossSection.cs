using System.Collections.Generic;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Material;

namespace SyneLin.OpenModel.CrossSection
{
	/// <summary>
	/// Cross-section with its reinforcement: longitudinal bars, stirrups and tendons.
	/// </summary>
	public class ReinforcedCrossSection : OpenElementId
	{
		public string Name { get; set; }

		/// <summary>
		/// The concrete cross-section.
		/// </summary>
		public ReferenceElement CrossSection { get; set; }

		public List<ReinforcedBar> Bars { get; set; } = new List<ReinforcedBar>();

		public List<Stirrup> Stirrups { get; set; } = new List<Stirrup>();

		public List<TendonBar> TendonBars { get; set; } = new List<TendonBar>();
	}

	/// <summary>
	/// Longitudinal bar at a point of the cross-section.
	/// </summary>
	public class ReinforcedBar
	{
		public ReferenceElement Material { get; set; }

		public Point2D Point { get; set; }

		public double Diameter { get; set; }
	}

	/// <summary>
	/// Stirrup along a polyline of the cross-section.
	/// </summary>
	public class Stirrup
	{
		public ReferenceElement Material { get; set; }

		public PolyLine2D Geometry { get; set; }

		public double Diameter { get; set; }

		public double DiameterOfMandrel { get; set; }

		/// <summary>
		/// Distance of the stirrups along the member.
		/// </summary>
		public double Distance { get; set; }

		public bool IsClosed { get; set; }

		/// <summary>
		/// True when the stirrup is taken into account in the shear check.
		/// </summary>
		public bool ShearCheck { get; set; }

		/// <summary>
		/// True when the stirrup is taken into account in the torsion check.
		/// </summary>
		public bool TorsionCheck { get; set; }
	}

	/// <summary>
	/// Whether a tendon runs inside the concrete or outside it.
	/// </summary>
	public enum TendonBarType
	{
		Internal,
		External,
	}

	/// <summary>
	/// Material of a tendon's duct.
	/// </summary>
	public enum MaterialDuct
	{
		Metal,
		Plastic,
	}

	/// <summary>
	/// Tendon at a point of the cross-section.
	/// </summary>
	public class TendonBar : OpenElementId
	{
		public ReferenceElement Material { get; set; }

		public Point2D Point { get; set; }

		public int NumStrandsInTendon { get; set; }

		/// <summary>
		/// Construction phase the tendon is stressed in.
		/// </summary>
		public int Phase { get; set; }

		public TendonBarType TendonType { get; set; }

		public int PrestressingOrder { get; set; }

		public FatigueTypeOfPrestressingSteel PrestressReinforcementType { get; set; }

		/// <summary>
		/// Duct of an internal tendon, null for an external one.
		/// </summary>
		public TendonDuct TendonDuct { get; set; }
	}

	/// <summary>
	/// Duct of an internal tendon.
	/// </summary>
	public class TendonDuct : OpenElementId
	{
		public Point2D Point { get; set; }

		public MaterialDuct MaterialDuct { get; set; }

		public double Diameter { get; set; }
	}
}
