using SyneLin.Connections.Model;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Two plates that touch along an edge with no weld between them; the edge indices are 1-based.
	/// </summary>
	public class MissingWeldInfo
	{
		public IPlate Plate1 { get; set; }

		public IPlate Plate2 { get; set; }

		public int DetectedWeldLocation { get; set; }

		public int DetectedBetweenPlates { get; set; }

		public double Size { get; set; }

		public WeldTypeCode Type { get; set; }
	}
}
