using GALVENO.DataModel;
using GALVENO.ServiceTypes.BasicTypes;
using GALVENO.Geometry2D;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// Associated area circle
	/// </summary>
	public class AssociatedAreaCircle : Perst.Persistent, ICircleShape
	{
		private double radius;

		/// <summary>
		/// A new circle starts with radius 1.0; the radius setter takes any value and does not call
		/// Modify.
		/// </summary>
		public AssociatedAreaCircle()
		{
			this.radius = 1.0;

		}

		/// <summary>
		/// Radius of the circle
		/// </summary>		
		public double Radius
		{
			get
			{
				return radius;
			}
			set
			{
				this.radius = value;
			}
		}

	}
}
