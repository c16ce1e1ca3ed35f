using System;
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Carries the vector obtained by a measurement in the viewport.
	/// </summary>
	public class MeasuringResultEventArgs : EventArgs
	{
		/// <summary>
		/// The vector is stored as given; the setter lets a handler replace it.
		/// </summary>
		public MeasuringResultEventArgs(Vector3D measuredVector)
		{
			Vector = measuredVector;
		}

		public Vector3D Vector { get; set; }
	}
}
