using System;
using System.Runtime.InteropServices;
using System.Threading;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Zennefen.RFEM5
{
	// The rest of the RFEM notify event provider: the release of its sinks (Finalize, which Dispose calls).
	internal sealed partial class INotify_EventProvider
	{
		/// <summary>
		/// Unadvises every sink still connected and releases the connection point (called by Dispose).
		/// </summary>
		public new void Finalize()
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					if (m_aEventSinkHelpers != null)
					{
						foreach (INotify_SinkHelper helper in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						}
						m_aEventSinkHelpers = null;
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}
}
