using GALVENO.DataModel;
using GALVENO.ServiceTypes.BasicTypes;
using GALVENO.Geometry2D;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// Associated area rectangle
	/// </summary>
	public class AssociatedAreaRectangle : Perst.Persistent, IRectangularShape
	{
		private double width;
		private double height;

		/// <summary>
		/// A new rectangle starts at 1.0 by 1.0; the setters take any value unchecked and do not
		/// call Modify, unlike the reinforcement types.
		/// </summary>
		public AssociatedAreaRectangle()
		{
			this.width = 1.0;
			this.height = 1.0;

		}

		/// <summary>
		/// Width of the rectangle
		/// </summary>		
		public double Width
		{
			get
			{
				return width;
			}
			set
			{
				this.width = value;
			}
		}

		/// <summary>
		/// Height of the rectangle
		/// </summary>		
		public double Height
		{
			get
			{
				return height;
			}
			set
			{
				this.height = value;
			}
		}

	}
}
