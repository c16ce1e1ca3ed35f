using System;
using GALVENO.Geometry3D;

namespace GALVENO.Services.Prestress
{
	/// <summary>
	/// A point of a tendon where short-term losses are given: the point in space and its position
	/// (length from the tendon begin).
	/// </summary>
	public interface ITendonPoint3D : ICloneable
	{
		IPoint3D Point { get; set; }

		double Position { get; set; }
	}
}
