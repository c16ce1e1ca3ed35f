using System.Runtime.Serialization;

namespace PlugIn.SteelService.Results.DataContract
{
	/// <summary>
	/// The result classes the steel checks take their load effects from, one for each kind of
	/// check, each by the id of the result class in the structural model (0: none chosen).
	/// </summary>
	[DataContract]
	public class CombiSettingsData
	{
		[DataMember]
		public int ActualCheckClassULS { get; set; }

		[DataMember]
		public int ActualCheckClassSLSCharacteristics { get; set; }

		[DataMember]
		public int ActualCheckClassSLSFrequent { get; set; }

		[DataMember]
		public int ActualCheckClassSLSQuasiPermanent { get; set; }

		[DataMember]
		public int ActualCheckClassFireResistance { get; set; }

		[DataMember]
		public int ActualCheckClassDeflection { get; set; }

		/// <summary>
		/// New settings (each read gives a new one) with no result class chosen.
		/// </summary>
		public static CombiSettingsData Default
		{
			get { return new CombiSettingsData(); }
		}
	}
}
