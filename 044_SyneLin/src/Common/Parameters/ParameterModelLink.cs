using System;
using System.Runtime.Serialization;

namespace SyneLin.Common.Parameters
{
	/// <summary>
	/// A link between a parameter and the model, stored in the connection's data contract under its
	/// Id. What else a link holds is shown by no caller.
	/// </summary>
	[Serializable]
	[WsDataRecord]
	[DataContract]
	public class ParameterModelLink
	{
		[DataMember]
		public int Id { get; set; }

		public static void Copy(ParameterModelLink from, ParameterModelLink to)
		{
			to.Id = from.Id;
		}
	}
}
