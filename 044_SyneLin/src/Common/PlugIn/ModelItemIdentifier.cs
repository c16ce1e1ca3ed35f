using System.Runtime.Serialization;

namespace SyneLin.Common.PlugIn
{
	/// <summary>
	/// An item of the structural model as a plug-in and its service name it to each other: the
	/// container it is kept in (the container's item type as a type name, e.g.
	/// "CI.StructModel.Structure.IConnectionPoint, CI.BasicTypes") and its id there.
	/// </summary>
	[DataContract]
	public class ModelItemIdentifier
	{
		[DataMember]
		public string ContainerType { get; set; }

		[DataMember]
		public int Id { get; set; }
	}
}
