/*
 * Declares an index-based lookup of diagram point collections and two value structs, one pairing
 * two points and one pairing height and strain ratios.
 */
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Services.Concrete.IntDiagram
{
	public interface ICalculatedPoints
	{
		ICollection<DiagramPointClass> GetPointsAt(int index);
	}

	public struct LimitingPoint
	{
		public Point ProjectionPoint;
		public Point OriginalPoint;
	}

	public struct StressStrainRatio
	{
		public double HeightRatio;
		public double StrainRatio;
	}
}
