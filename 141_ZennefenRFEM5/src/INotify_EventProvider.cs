/*
 * Manages calculation-status, calculation-finished and question subscriptions on a COM connection
 * point container that is held only weakly. The first add finds the connection point, and each add
 * advises a new sink helper that carries one delegate and its cookie. A remove unadvises the first
 * matching helper. When that helper was the only one, the remove also releases the connection
 * point and clears the list, so the next add calls Init again. Every add and remove runs under a
 * lock on the provider.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Threading;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Zennefen.RFEM5
{
	// RFEM notifies.
	internal sealed partial class INotify_EventProvider : INotify_Event, IDisposable
	{
		//Constructor
		public INotify_EventProvider(Object connectionPointContainer)
		{
			// The container is held through a WeakReference that does not track resurrection, so
			// this provider does not keep it alive. The cast throws InvalidCastException if the
			// object is not a connection point container.
			m_wkConnectionPointContainer = new WeakReference((ComTypes.IConnectionPointContainer)connectionPointContainer, false);
		}

		//Implement IDisposable
		public void Dispose()
		{
			// Runs Finalize and then tells the GC to skip this object's finalizer, so the cleanup
			// does not run a second time.
			Finalize();
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Called lazily, under the lock, from the add methods. It needs the container to still be
		/// alive, because Target is null once the container has been collected.
		/// </summary>
		private void Init()
		{
			ComTypes.IConnectionPoint temp = null;
			// This is the interface ID that FindConnectionPoint looks up on the container.
			Guid riid = new Guid(0xE68F9EB4, 0x0ED3, 0x48AB, 0x8C, 0xAE, 0xF3, 0xF6, 0x1B, 0x97, 0x32, 0xde);

			((ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out temp);
			m_ConnectionPoint = temp;
			// Init creates a fresh list each time, so helpers from an earlier round of
			// subscriptions are not carried over.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
			return;
		}

		//Add and remove event handlers

	    public void add_CalculationStatus(INotify_CalculationStatusEventHandler value)
	    {
		    INotify_SinkHelper helper;
		    int nCookie;
		    try
		    {
			    // Locking on this serializes all adds and removes, because they share the list and
			    // the connection point.
			    Monitor.Enter(this);
			    {
				    // The connection point is null both before the first subscription and after
				    // the last one has been removed.
				    if (m_ConnectionPoint == null)
				        Init();

				    // There is one helper per handler, with only its CalculationStatus delegate
				    // set, so it ignores the other two callbacks.
				    helper = new INotify_SinkHelper();
				    nCookie = 0;
				    // Advise returns the cookie that a remove must later pass to Unadvise.
				    m_ConnectionPoint.Advise(helper, out nCookie);
				    helper.m_dwCookie = nCookie;
				    helper.m_CalculationStatusDelegate = value;
				    m_aEventSinkHelpers.Add(helper);
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }
	    public void remove_CalculationStatus(INotify_CalculationStatusEventHandler value)
	    {
		    int nListCnt, i;
		    INotify_SinkHelper helper;
		    try
		    {
			    Monitor.Enter(this);
				    // The list is null when nothing is subscribed, and the call then does nothing.
				    if (m_aEventSinkHelpers != null)
				    {
				        // The count is taken before removal and covers helpers of all three kinds.
				        // For example, with one status handler and one question handler it is 2,
				        // so removing either one keeps the connection point.
				        nListCnt = m_aEventSinkHelpers.Count;
				        for (i = 0; i < nListCnt; i++)
				        {
				            helper = (INotify_SinkHelper)(m_aEventSinkHelpers[i]);
				            // Delegate Equals matches the same target and method. Only the first
				            // such helper is removed, even if the handler was added twice.
				            if (helper.m_CalculationStatusDelegate != null && helper.m_CalculationStatusDelegate.Equals(value))
				            {
				                m_aEventSinkHelpers.RemoveAt(i);
				                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                //Because current object model behaves as MultiUse,
                                //only first added event is stored here. The rest of the events
                                //are stored a little further, in the OLE world.
                                //Removing the last event in the C RFEM_OM_DLL is done 
                                //automatically in its destructor.
                                if (nListCnt > 1)
                                    break;
                                // Reached only when the list held one helper. The connection point
                                // is released and both fields are reset, so the next add calls
                                // Init.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
				                m_ConnectionPoint = null;
				                m_aEventSinkHelpers = null;
				                break;
				            }
				        }
				    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }
        /// <summary>
        /// Same pattern as add_CalculationStatus, but the helper carries only the finished
        /// delegate.
        /// </summary>
        public void add_CalculationFinished(INotify_CalculationFinishedEventHandler value)
        {
            INotify_SinkHelper helper;
            int nCookie;
            try
            {
                Monitor.Enter(this);
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    helper = new INotify_SinkHelper();
                    nCookie = 0;
                    m_ConnectionPoint.Advise(helper, out nCookie);
                    helper.m_dwCookie = nCookie;
                    helper.m_CalculationFinishedDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Mirrors remove_CalculationStatus, matching on the finished delegate.
        /// </summary>
        public void remove_CalculationFinished(INotify_CalculationFinishedEventHandler value)
        {
            int nListCnt, i;
            INotify_SinkHelper helper;
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    nListCnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < nListCnt; i++)
                    {
                        helper = (INotify_SinkHelper)(m_aEventSinkHelpers[i]);
                        if (helper.m_CalculationFinishedDelegate != null && helper.m_CalculationFinishedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            //Because current object model behaves as MultiUse,
                            //only first added event is stored here. The rest of the events
                            //are stored a little further, in the OLE world.
                            //Removing the last event in the C RFEM_OM_DLL is done 
                            //automatically in its destructor.
                            if (nListCnt > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_Question(INotify_QuestionEventHandler value)
        {
            INotify_SinkHelper helper;
            int nCookie;
            try
            {
                Monitor.Enter(this);
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    helper = new INotify_SinkHelper();
                    nCookie = 0;
                    m_ConnectionPoint.Advise(helper, out nCookie);
                    helper.m_dwCookie = nCookie;
                    helper.m_QuestionDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches on the question delegate, so a handler of another kind never matches here.
        /// </summary>
        public void remove_Question(INotify_QuestionEventHandler value)
        {
            int nListCnt, i;
            INotify_SinkHelper helper;
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    nListCnt = m_aEventSinkHelpers.Count;
                    for (i = 0; i < nListCnt; i++)
                    {
                        helper = (INotify_SinkHelper)(m_aEventSinkHelpers[i]);
                        if (helper.m_QuestionDelegate != null && helper.m_QuestionDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            //Because current object model behaves as MultiUse,
                            //only first added event is stored here. The rest of the events
                            //are stored a little further, in the OLE world.
                            //Removing the last event in the C RFEM_OM_DLL is done 
                            //automatically in its destructor.
                            if (nListCnt > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

	    WeakReference m_wkConnectionPointContainer;
	    /// <summary>
	    /// Holds helpers of all three kinds in subscription order. It is null before the first add
	    /// and after the last remove.
	    /// </summary>
	    ArrayList m_aEventSinkHelpers;
	    /// <summary>
	    /// The connection point found by Init, shared by every helper's Advise and Unadvise.
	    /// </summary>
	    ComTypes.IConnectionPoint m_ConnectionPoint;
	}
}
//End of file
