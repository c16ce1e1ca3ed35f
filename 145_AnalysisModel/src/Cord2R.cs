/*
 * Holds a coordinate system defined by three points and writes it as a two-line CORD2R card of
 * eight-character, left-aligned fields. The constructor starts each point as a new Point3D, and
 * the properties can replace them. ToString reads the point coordinates at the moment it is
 * called.
 */
using GALVENO.Geometry3D;
using System.Globalization;

namespace AnalysisModel
{
	public class Cord2R : AnalysisElemBase, ICord2R
	{
		private IPoint3D pointOrigin;
		private IPoint3D pointZX;
		private IPoint3D pointZ;

		public Cord2R()
		{
			pointOrigin = new Point3D();
			pointZX = new Point3D();
			pointZ = new Point3D();
		}

		public int ID { get; set; } // 1. Unique coordinate system identification number. (Integer > 0) 

		public IPoint3D PointOrigin
		{
			get { return pointOrigin; }
			set { pointOrigin = value; }
		}

		public IPoint3D PointZX
		{
			get { return pointZX; }
			set { pointZX = value; }
		}

		public IPoint3D PointZ
		{
			get { return pointZ; }
			set { pointZ = value; }
		}

		/// <summary>
		/// The first line holds the card name, ID, reference system 0, the origin coordinates and
		/// the PointZ coordinates, then a + continuation marker. The second line opens with + and
		/// holds the PointZX coordinates.
		/// </summary>
		public override string ToString()
		{
			string a1 = NastranFormat.DoubleToString(pointOrigin.X);
			string a2 = NastranFormat.DoubleToString(pointOrigin.Y);
			string a3 = NastranFormat.DoubleToString(pointOrigin.Z);
			string b1 = NastranFormat.DoubleToString(pointZ.X);
			string b2 = NastranFormat.DoubleToString(pointZ.Y);
			string b3 = NastranFormat.DoubleToString(pointZ.Z);
			string c1 = NastranFormat.DoubleToString(pointZX.X);
			string c2 = NastranFormat.DoubleToString(pointZX.Y);
			string c3 = NastranFormat.DoubleToString(pointZX.Z);

			string v1 = string.Format(CultureInfo.InvariantCulture,
				"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}",
				"CORD2R",
				ID,
				"0", // reference coordinate system
				a1,
				a2,
				a3,
				b1,
				b2,
				b3,
				"+"
				);

			string v2 = string.Format(CultureInfo.InvariantCulture,
				"{0,-8}{1,-8}{2,-8}{3,-8}",
				"+",
				c1,
				c2,
				c3
				);

			return v1 + "\n" + v2;
		}
	}
}
