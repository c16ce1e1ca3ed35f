using System.Runtime.Serialization;

namespace SyneLin.BimToConnections.Service.Data
{
	/// <summary>
	/// A member of a connection as its description names it: the id of its design member and
	/// whether it runs through the joint.
	/// </summary>
	[DataContract]
	public class ConnectedMemberDescription
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public bool IsContinuous { get; set; }
	}
}
