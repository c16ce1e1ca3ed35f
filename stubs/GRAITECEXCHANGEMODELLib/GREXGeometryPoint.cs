// Stand-in for GREXGeometryPoint of the outside design program's exchange model type library
// (GRAITECEXCHANGEMODELLib): a point of the exchange model in global coordinates. Only the members
// the link reads.
namespace GRAITECEXCHANGEMODELLib
{
	public class GREXGeometryPoint
	{
		public GREXGeometryPoint()
		{
		}

		public GREXGeometryPoint(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }
	}
}
