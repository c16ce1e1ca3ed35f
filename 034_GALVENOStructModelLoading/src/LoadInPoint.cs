using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A load in a point: three forces and three moments in the given system.
	/// </summary>
	public class LoadInPoint : ElementBase, ILoadInPoint
	{
		public LoadInPoint()
		{
			Direction = LoadDirection.InLcs;
		}

		public IPoint3D Geometry { get; set; }

		public LoadDirection Direction { get; set; }

		public int Flag { get; set; }

		public int ImpulsDataGroup { get; set; }

		public double Fx { get; set; }

		public double Fy { get; set; }

		public double Fz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }

		/// <summary>
		/// True when one of the forces is not zero.
		/// </summary>
		public bool IsForceLoad()
		{
			return !Fx.IsZero() || !Fy.IsZero() || !Fz.IsZero();
		}

		/// <summary>
		/// True when one of the moments is not zero.
		/// </summary>
		public bool IsMomentLoad()
		{
			return !Mx.IsZero() || !My.IsZero() || !Mz.IsZero();
		}
	}
}
