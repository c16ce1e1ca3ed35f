using System;
using GALVENO;

namespace SyneLin.MprlModel.Fasteners
{
	/// <summary>
	/// A library fastener (bolt, nut, washer, bolt assembly, pin) and the code country it is for.
	/// </summary>
	public interface IMprlFastener : IMprlElement
	{
		FastenerType TypeOfFastener { get; }

		CountryCode CountryCode { get; }
	}

	public interface IBolt : IMprlFastener
	{
		double Diameter { get; set; }

		double BoreHole { get; set; }

		double BoltKeyDiameter { get; set; }

		double HeadDiameter { get; set; }

		double DiagonalHeadDiameter { get; set; }

		double HeadHeight { get; set; }

		double GrossCssArea { get; set; }

		double TensileStressArea { get; set; }
	}

	public interface INut : IMprlFastener
	{
		double InternalDiameter { get; set; }

		double ExternalDiameter { get; set; }

		double Thickness { get; set; }

		double Diameter { get; set; }
	}

	public interface IWasher : IMprlFastener
	{
		double InternalDiameter { get; set; }

		double ExternalDiameter { get; set; }

		double Thickness { get; set; }
	}

	public interface IPin : IMprlFastener
	{
		double Diameter { get; set; }

		double HoleDiameter { get; set; }

		bool HasPinCap { get; set; }

		double PinCapDiameter { get; set; }

		double PinCapThickness { get; set; }

		double PinOverlap { get; set; }
	}

	/// <summary>
	/// A bolt assembly as the library lists it: the bolt grade and the bolt, nut and washers it is
	/// made of.
	/// </summary>
	public interface IBoltAssembly : IMprlFastener
	{
		Guid BoltGradeID { get; set; }

		Guid BoltGradeTableID { get; set; }

		Guid SelectedBoltID { get; set; }

		Guid SelectedBoltTableID { get; set; }

		Guid SelectedNutID { get; set; }

		Guid SelectedNutTableID { get; set; }

		Guid SelectedWasherID { get; set; }

		Guid SelectedWasherTableID { get; set; }

		/// <summary>Washer under the bolt head.</summary>
		bool WasherAtHeat { get; set; }

		bool WasherAtNut { get; set; }

		bool Preloaded { get; set; }
	}

	/// <summary>
	/// The geometry of a bolt assembly.
	/// </summary>
	public interface IBoltAssembly2 : IMprlFastener
	{
		double Diameter { get; set; }

		double BoreHole { get; set; }

		double HeadDiameter { get; set; }

		double DiagonalHeadDiameter { get; set; }

		double HeadHeight { get; set; }

		double GrossCssArea { get; set; }

		double TensileStressArea { get; set; }

		double NutThickness { get; set; }

		double WasherThickness { get; set; }
	}
}
