/*
 * Version record with ID, Is, Name, From, Vs, Date and three NA-prefixed license strings. It is
 * marked both [Serializable] and [DataContract], so either serializer can carry it.
 */
using System;
using System.Runtime.Serialization;

namespace SyneLin.WsBasicTypes.Data
{
	[Serializable]
	[DataContract]
	public class VersionData
	{
		[DataMember]
		public string ID { get; set; }

		[DataMember]
		public bool Is { get; set; }

		/// <summary>
		/// Product name
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Version
		/// </summary>
		[DataMember]
		public string From { get; set; }

		/// <summary>
		/// Version
		/// </summary>
		[DataMember]
		public string Vs { get; set; }

		[DataMember]
		public DateTime Date { get; set; }

		[DataMember]
		public string NALicenseType { get; set; }

		[DataMember]
		public string NAActivationType { get; set; }

		[DataMember]
		public string NALicenseCode { get; set; }
	}
}
