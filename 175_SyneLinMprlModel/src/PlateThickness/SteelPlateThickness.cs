using System;
using System.Runtime.Serialization;
using GALVENO.Units;

namespace SyneLin.MprlModel.PlateThickness
{
	/// <summary>
	/// A plate thickness of the library, in metres, and the unit system of its table.
	/// </summary>
	public interface ISteelPlateThickness
	{
		string Name { get; set; }

		double Thickness { get; set; }

		Guid DatabaseTableUniqueId { get; }

		EUnitSystem UnitSystem { get; set; }
	}

	/// <summary>
	/// A plate thickness item of a library table.
	/// </summary>
	[Serializable]
	[DataContract]
	public class SteelPlateThickness : MprlElement, ISteelPlateThickness
	{
		[DataMember]
		public double Thickness { get; set; }

		[DataMember]
		public EUnitSystem UnitSystem { get; set; }
	}
}
