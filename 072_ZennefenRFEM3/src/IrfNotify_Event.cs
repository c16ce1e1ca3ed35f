using System;
using System.Runtime.InteropServices.ComTypes;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	/// <summary>
	/// Event definition for <see cref="Zennefen.RFEM3.IrfNotify"/> interface.
	/// </summary>
	public interface IrfNotify_Event
	{
		/// <summary>
		/// rfCalculationStatus is a function which is called by the library in order to inform the client that rfCalculateAll's out thread has ended.
		/// </summary>
		void add_rfCalculationStatus(IrfNotify_rfCalculationStatusEventHandler value);

		/// <summary>
		/// rfCalculationStatus is a function which is called by the library in order to inform the client that rfCalculateAll's out thread has ended.
		/// </summary>
		void remove_rfCalculationStatus(IrfNotify_rfCalculationStatusEventHandler value);

		/// <summary>
		/// rfCalculationFinished is a function ...
		/// </summary>
		void add_rfCalculationFinished(IrfNotify_rfCalculationFinishedEventHandler value);

		/// <summary>
		/// rfCalculationFinished is a function ...
		/// </summary>
		void remove_rfCalculationFinished(IrfNotify_rfCalculationFinishedEventHandler value);
	}
}
