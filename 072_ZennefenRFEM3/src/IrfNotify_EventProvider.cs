/*
 * Bridges .NET delegate subscriptions to the COM connection point for the IrfNotify events. The
 * constructor only keeps the container; the first add call looks up the connection point by its
 * interface GUID and creates the helper list. Each add call creates a fresh IrfNotify_SinkHelper,
 * advises it, and keeps it with its cookie and delegate in the list. Each remove call finds the
 * first helper holding an equal delegate, unadvises it by cookie, and releases the connection
 * point once the last helper is gone. All add and remove calls lock on the instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	/// <summary>
	/// Provides event<p></p>
	/// This is an helper class for providing event for <see cref="Zennefen.RFEM3.IrfNotify"/> interface..
	/// </summary>
	internal sealed class IrfNotify_EventProvider : IrfNotify_Event
		, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint tmp = null;

			// Seek connectionpoint
			Guid guid = new Guid(
				0xAEDC77D8, 0xFE91, 0x4180, 0xB2, 0x6D, 0x2A, 0x25, 0xD5, 0xEA, 0x82, 0x65);
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);

			// Found! Initialize
			m_ConnectionPoint = tmp;
			// The list is created together with the connection point, so remove calls treat a null
			// list as having no subscriptions.
			m_aEventSinkHelpers = new ArrayList();
		}

		#region Implementation of IrfNotify_Event

		public void add_rfCalculationStatus(IrfNotify_rfCalculationStatusEventHandler value)
		{
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();

				// Info: Because of a memory leak in Windows XP and Windows NT(prior to sp4) the helper classes are not reused. (KB Q183235)
				IrfNotify_SinkHelper helper = new IrfNotify_SinkHelper();
				int dwCookie;

				m_ConnectionPoint.Advise(helper, out dwCookie);
				// The cookie is the only handle Unadvise accepts later, so it has to be stored on
				// the helper that was advised.
				helper.m_dwCookie = dwCookie;
				helper.m_rfCalculationStatusDelegate = value;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_rfCalculationStatus(IrfNotify_rfCalculationStatusEventHandler value)
		{
			lock(this) {
				if (m_aEventSinkHelpers != null) {
					int i, nCount = m_aEventSinkHelpers.Count;

					for (i = 0; i < nCount; i++) {
						IrfNotify_SinkHelper helper = (IrfNotify_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, and only the first
						// matching helper is removed, so a handler added twice needs two remove
						// calls.
						if (helper.m_rfCalculationStatusDelegate != null && helper.m_rfCalculationStatusDelegate.Equals(value)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// nCount was read before RemoveAt, so a value of 1 means the list has
							// just become empty; the connection point is then released and both
							// fields are reset, so the next add call runs Init again.
							if (nCount <= 1) {
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public void add_rfCalculationFinished(IrfNotify_rfCalculationFinishedEventHandler value)
		{
			lock(this) {
				if (m_ConnectionPoint == null)
					Init();

				// Info: Because of a memory leak in Windows XP and Windows NT(prior to sp4) the helper classes are not reused. (KB Q183235)
				IrfNotify_SinkHelper helper = new IrfNotify_SinkHelper();
				int dwCookie;

				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_rfCalculationFinishedDelegate = value;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		public void remove_rfCalculationFinished(IrfNotify_rfCalculationFinishedEventHandler value)
		{
			lock(this) {
				if (m_aEventSinkHelpers != null) {
					int i, nCount = m_aEventSinkHelpers.Count;

					for (i = 0; i < nCount; i++) {
						IrfNotify_SinkHelper helper = (IrfNotify_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_rfCalculationFinishedDelegate != null && helper.m_rfCalculationFinishedDelegate.Equals(value)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (nCount <= 1) {
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		#endregion

		public IrfNotify_EventProvider(System.Object connectionPointContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) connectionPointContainer;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
}
