using System.Collections.Generic;

namespace SyneLin.Common
{
	/// <summary>
	/// The kind of a write of data records to a service. No line of the parts names its values:
	/// the services seen so far ignore it.
	/// </summary>
	public enum WsDataRecorder_WriteType
	{
	}

	/// <summary>
	/// A service whose data its client changes through data records: the records of one
	/// transaction of the client come with the transaction's id (its contract).
	/// </summary>
	public interface IWsDataRecorder
	{
		void WriteData(string idContract, WsDataRecorder_WriteType type, List<WsDataRecord> data);
	}

	/// <summary>
	/// Base of a service written through data records: it hands each transaction's records to the
	/// service's WriteData. TTypeTable names the types of the records' items.
	/// </summary>
	public abstract class WsDataRecorderBase<TTypeTable> : IWsDataRecorder where TTypeTable : WsDataRecorderTypeTable
	{
		void IWsDataRecorder.WriteData(string idContract, WsDataRecorder_WriteType type, List<WsDataRecord> data)
		{
			WriteData(idContract, type, data);
		}

		protected abstract void WriteData(string idContract, WsDataRecorder_WriteType type, List<WsDataRecord> data);
	}
}
