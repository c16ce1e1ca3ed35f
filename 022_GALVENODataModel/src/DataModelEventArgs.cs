using System;

namespace GALVENO.DataModel
{
	/// <summary>
	/// DataModelEventArgs
	/// 
	/// 
	/// Event arguments for the visibility change notification of the data model.
	/// </summary>
	public class DataModelEventArgs : EventArgs
	{
		/// <summary>
		/// True when the sender's items became visible, false when hidden.
		/// </summary>
		public bool Visible { get; set; }
	}
}
