using System;

namespace GALVENO.Common
{
	/// <summary>
	/// WeakEvents sink for subscribing is "downcasted" to this interface
	/// </summary>
	public interface IWeakEventSink
	{
		/// <summary>
		/// The return value tells the weak event manager whether this sink handled the event.
		/// </summary>
		bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e);
	}
}
