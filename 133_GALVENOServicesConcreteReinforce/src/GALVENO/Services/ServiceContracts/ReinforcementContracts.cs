using CI.Geometry;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.ServiceContracts
{
	/// <summary>
	/// Shear (transverse) reinforcement of a reinforced section.
	/// </summary>
	public interface ITransverseBar
	{
		double Diameter { get; }

		double Cover { get; }

		/// <summary>
		/// Angle of the transverse reinforcement to the member axis.
		/// </summary>
		double AngleOfTransvReinf { get; }

		/// <summary>
		/// Angle of the compressed concrete strut.
		/// </summary>
		double AngleOfCompressedConcrete { get; }

		int NumberOfShearPlanes { get; }

		IMaterial Material { get; set; }
	}

	/// <summary>
	/// One longitudinal bar of a reinforced section.
	/// </summary>
	public interface ILongitudinalReinforcement
	{
		PointD Position { get; }

		double Diameter { get; }

		/// <summary>
		/// The reinforcement steel of the bar (null when none is given).
		/// </summary>
		IMaterial Material { get; set; }
	}

	/// <summary>
	/// A line of the cross-section along which a layer of bars is laid.
	/// </summary>
	public interface ICrossSectionLine
	{
	}

	/// <summary>
	/// A layer of longitudinal bars laid along a line of the cross-section.
	/// </summary>
	public interface ILongitudinalReinforcementLayer
	{
		ICrossSectionLine CrossSectionLine { get; }

		double Diameter { get; }

		double StartCover { get; }

		double EndCover { get; }
	}

	/// <summary>
	/// Reinforcement connected to the section from a neighbouring part.
	/// </summary>
	public interface IConnectedReinforcement
	{
	}

	/// <summary>
	/// An opening inside the section (a duct, a hole).
	/// </summary>
	public interface IInternalOpening
	{
	}
}
