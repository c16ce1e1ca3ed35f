using System;
using System.Runtime.Serialization;
using SyneLin.Common;

namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// A bolt assembly of a project's library data (a connection's data contract keeps them under their Id).
	/// Only the Id and the copy are used by the parts built so far.
	/// </summary>
	[Serializable]
	[WsDataRecord]
	[DataContract]
	public class BoltAssemblyData : ICloneable
	{
		[DataMember]
		public int Id { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
