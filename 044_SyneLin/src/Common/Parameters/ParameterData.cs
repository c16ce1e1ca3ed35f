using System;
using System.Runtime.Serialization;

namespace SyneLin.Common.Parameters
{
	/// <summary>
	/// A parameter of a connection, stored in the connection's data contract under its Id (and in a
	/// template's prediction parameters). What else a parameter holds is shown by no caller.
	/// </summary>
	[Serializable]
	[WsDataRecord]
	[DataContract]
	public class ParameterData
	{
		[DataMember]
		public int Id { get; set; }

		public static void Copy(ParameterData from, ParameterData to)
		{
			to.Id = from.Id;
		}
	}
}
