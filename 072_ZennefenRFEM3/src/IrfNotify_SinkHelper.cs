using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	/// <summary>
	/// Implementation of the <see cref="Zennefen.RFEM3.IrfNotify"/> interface.
	/// </summary>
	/// <remarks>
	/// The library interface defines events which may be used by any client.<p></p>
	/// This is an helper class. Use the Advise method to connect an event to the corresponding event provider class and the Unadvise method to disconnect an event.
	/// </remarks>
	[TypeLibType(TypeLibTypeFlags.FHidden),
	 ClassInterface(ClassInterfaceType.None)]
	public sealed class IrfNotify_SinkHelper : IrfNotify
	{
		#region Event variables

		/// <summary>
		/// Only one of these two delegates is set on any helper, because the provider makes a new
		/// helper for each subscription.
		/// </summary>
		public IrfNotify_rfCalculationStatusEventHandler m_rfCalculationStatusDelegate;
		public IrfNotify_rfCalculationFinishedEventHandler m_rfCalculationFinishedDelegate;

		#endregion

		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise; Unadvise needs this exact value to detach
		/// the helper.
		/// </summary>
		public int m_dwCookie;

		#region Implementation of IrfNotify

		/// <summary>
		/// rfCalculationStatus is a function which is called by the library in order to inform the client that rfCalculateAll's out thread has ended.
		/// </summary>
		public void rfCalculationStatus(ref string status)
		{
			// A helper made for the other event has this delegate null, so the call is ignored and
			// never throws.
			if (m_rfCalculationStatusDelegate != null) {
				m_rfCalculationStatusDelegate(ref status);
				return;
			}
		}

		/// <summary>
		/// rfCalculationFinished is a function ...
		/// </summary>
		public void rfCalculationFinished(ref bool success)
		{
			if (m_rfCalculationFinishedDelegate != null) {
				m_rfCalculationFinishedDelegate(ref success);
				return;
			}
		}

		#endregion

		internal IrfNotify_SinkHelper() 
		{
			m_dwCookie = 0;
			m_rfCalculationStatusDelegate = null;
			m_rfCalculationFinishedDelegate = null;
		}
	}
}
