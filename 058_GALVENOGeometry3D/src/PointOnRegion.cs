using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A point that lies on a region: the region and the point's global coordinates.
	/// </summary>
	[Guid("00E8972D-8C58-4004-BB81-8F058BD6C627")]
	public interface IPointOnRegion : IPoint3D
	{
		IRegion3D Region { get; set; }
	}

	public class PointOnRegion : ElementBase, IPointOnRegion
	{
		private IRegion3D region;
		private double x;
		private double y;
		private double z;

		public PointOnRegion()
		{
			Name = "PointOnRegion";
		}

		public PointOnRegion(IRegion3D region, IPoint3D point)
			: this()
		{
			this.region = region;
			x = point.X;
			y = point.Y;
			z = point.Z;
		}

		/// <summary>The same region and coordinates as the source.</summary>
		public PointOnRegion(IPointOnRegion source)
			: this(source.Region, source)
		{
		}

		public IRegion3D Region
		{
			get { return region; }
			set { region = value; Modify(); OnPropertyChanged(nameof(Region)); }
		}

		public double X
		{
			get { return x; }
			set { x = value; Modify(); OnPropertyChanged(nameof(X)); }
		}

		public double Y
		{
			get { return y; }
			set { y = value; Modify(); OnPropertyChanged(nameof(Y)); }
		}

		public double Z
		{
			get { return z; }
			set { z = value; Modify(); OnPropertyChanged(nameof(Z)); }
		}
	}
}
