/*
 * Presents a value that is already available as an IAsyncResult that is complete and finished
 * synchronously.
 */
using System;
using System.Threading;

namespace SyneLin.WsBase.DataProvider
{
	public class CompletedAsyncResult<T> : IAsyncResult
	{
		private T data;
		public CompletedAsyncResult(T data)
		{
			this.data = data;
		}

		public T Data
		{
			get { return data; }
		}

		#region IAsyncResult Members

		public object AsyncState
		{
			// The state object is the data itself, so AsyncState and Data return the same value.
			get { return (object)data; }
		}

		public WaitHandle AsyncWaitHandle
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public bool CompletedSynchronously
		{
			get { return true; }
		}

		public bool IsCompleted
		{
			get { return true; }
		}

		#endregion
	}
}
