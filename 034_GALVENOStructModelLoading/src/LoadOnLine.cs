using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A load along a part of a polyline, from its relative begin to its relative end position,
	/// changing linearly from the begin impulse to the end impulse.
	/// </summary>
	public class LoadOnLine : ElementBase, ILoadOnLine
	{
		public LoadOnLine()
		{
			Type = LoadType.Force;
			Direction = LoadDirection.InLcs;
			RelativeEndPosition = 1.0;
			Bimp = new LoadImpulse();
			Eimp = new LoadImpulse();
		}

		public IPolyLine3D GeometryPolyLine { get; set; }

		public LoadType Type { get; set; }

		public LoadDirection Direction { get; set; }

		public double RelativeBeginPosition { get; set; }

		public double RelativeEndPosition { get; set; }

		public LoadImpulse Bimp { get; set; }

		public LoadImpulse Eimp { get; set; }

		public double ExY { get; set; }

		public double ExZ { get; set; }

		public double ExYEnd { get; set; }

		public double ExZEnd { get; set; }

		public LoadProjection LoadProjection { get; set; }

		public int ImpulsDataGroup { get; set; }

		/// <summary>
		/// The impulse at a relative position of the polyline: interpolated between the begin and
		/// the end impulse inside the load's range, zero outside it.
		/// </summary>
		public LoadImpulse GetImpulseOnPosition(double relativePosition)
		{
			double begin = RelativeBeginPosition;
			double end = RelativeEndPosition;
			if (relativePosition < begin || relativePosition > end)
			{
				return new LoadImpulse();
			}

			double length = end - begin;
			double t = length.IsZero() ? 0.0 : (relativePosition - begin) / length;
			return new LoadImpulse(
				Bimp.X + (Eimp.X - Bimp.X) * t,
				Bimp.Y + (Eimp.Y - Bimp.Y) * t,
				Bimp.Z + (Eimp.Z - Bimp.Z) * t);
		}

		/// <summary>
		/// The eccentricity at a relative position of the polyline: interpolated between the begin
		/// (ExY, ExZ) and the end (ExYEnd, ExZEnd) eccentricity, held at the ends outside the load's range.
		/// </summary>
		public System.Windows.Vector GetEccOnPosition(double relativePosition)
		{
			double begin = RelativeBeginPosition;
			double length = RelativeEndPosition - begin;
			double t = length.IsZero() ? 0.0 : System.Math.Max(0.0, System.Math.Min(1.0, (relativePosition - begin) / length));
			return new System.Windows.Vector(ExY + (ExYEnd - ExY) * t, ExZ + (ExZEnd - ExZ) * t);
		}
	}
}
