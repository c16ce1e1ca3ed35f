using System;

namespace SyneLin.Common
{
	/// <summary>
	/// Marks a data class whose items travel as <see cref="WsDataRecord"/> changes between a client
	/// and its service (the items of the dictionaries a contract's DataRecorderUpdate changes).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class WsDataRecordAttribute : Attribute
	{
	}

	/// <summary>
	/// What a data record does to the dictionary it names. Names set equal to another are other
	/// names callers use for the same action.
	/// </summary>
	public enum WsDataRecordAction
	{
		Add,
		Change,
		Delete,

		Insert = Add,
		Modify = Change,
		Remove = Delete
	}

	/// <summary>
	/// One change of a data contract: the action, the name of the dictionary it applies to (Type),
	/// the key of the item (Id) and the item itself (Value; unused by Delete).
	/// </summary>
	[Serializable]
	public class WsDataRecord
	{
		public WsDataRecordAction Action { get; set; }

		public string Type { get; set; }

		public int Id { get; set; }

		public object Value { get; set; }
	}
}
