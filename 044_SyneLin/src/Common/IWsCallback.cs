/*
 * Callback contract for reporting progress, headers and exceptions, and for signalling
 * cancellation.
 */
using System;

namespace SyneLin.Common
{
	public interface IWsCallback
	{
		void RaiseException(string function, Exception exception);
		void RaiseProgress(double percent, string message);
		void RaiseProgress(double percent, string message, string iteration);
		void RaiseHeader(string header);
		event EventHandler CancellationEvent;
	}
}
