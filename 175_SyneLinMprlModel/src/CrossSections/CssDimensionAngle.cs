/*
 * Holds an angle section's seven sizes as serializable doubles. The constructor gives five of them
 * default values, and GetShallowCopy clones every field.
 */
using System.Runtime.Serialization;
using GALVENO.DataModel;

namespace SyneLin.MprlModel.CrossSections
{
	[DataContract]
	public class CssDimensionAngle : ICssDimensionAngle, IDimension, ICopyable
	{
		[DataMember]
		public double D { get; set; }

		[DataMember]
		public double B { get; set; }

		[DataMember]
		public double t { get; set; }

		[DataMember]
		public double rw { get; set; }

		[DataMember]
		public double r2 { get; set; }

		[DataMember]
		public double Cx { get; set; }

		[DataMember]
		public double Cy { get; set; }

		public CssDimensionAngle()
			: base()
		{
			Default();
		}

		/// <summary>
		/// Cx and Cy are not set here and keep the double default of 0.
		/// </summary>
		private void Default()
		{
			D = 0.02;
			B = 0.02;
			t = 0.003;
			rw = 0.004;
			r2 = 0.002;
		}

		/// <summary>
		/// Every member is a double, so the copy shares no state with the source.
		/// </summary>
		public object GetShallowCopy()
		{
			return MemberwiseClone();
		}
	}
}
