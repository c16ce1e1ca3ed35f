/*
 * Base for the fastener classes. It stores the FastenerType tag and the CountryCode as data
 * members, and it gives every subclass a shallow copy.
 */
using System.Runtime.Serialization;
using GALVENO;
using GALVENO.DataModel;
using SyneLin.MprlModel;

namespace SyneLin.MprlModel.Fasteners
{
	[DataContract]
	public abstract class MprlFastener : MprlElement, IMprlFastener, ICopyable
	{
		private FastenerType typeOfFastener;
		private CountryCode countryCode;

		[DataMember]
		public FastenerType TypeOfFastener
		{
			get
			{
				return typeOfFastener;
			}
			set
			{
				typeOfFastener = value;
			}
		}

		[DataMember]
		public CountryCode CountryCode
		{
			get
			{
				return countryCode;
			}
			set
			{
				countryCode = value;
			}
		}

		/// <summary>
		/// MemberwiseClone copies the object's runtime subclass, so this cast always succeeds.
		/// </summary>
		public object GetShallowCopy()
		{
			return base.MemberwiseClone() as MprlFastener;
		}
	}
}
