using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A point on the rebar path, defined by Euclidean coordinates along the control point's local coordinate system and the utility factor and position along the bar path.
	/// </summary>
	public class RebarPoint3DProjected : RebarPoint3D
	{
		public RebarPoint3DProjected()
		{
		}

    public RebarPoint3DProjected(IPoint3D source) : base(source)
		{
		}

		/// <summary>
		/// The coordinates stay at the default and the bend radius at 0.
		/// </summary>
		public RebarPoint3DProjected(IMatrix44 _LCSys, double _relativePositionAlongParrent)
		{
			this.lcSys = _LCSys;
			this.relativePositionAlongParrent = _relativePositionAlongParrent;
		}

		/// <summary>
		/// Creates a deep-clone of this object.
		/// </summary>
		/// <param name="source">Source object.</param>
		public RebarPoint3DProjected(RebarPoint3DProjected source): base(source)
		{
			// The local system is shared with the source, not copied.
			this.lcSys = source.lcSys;
			this.relativePositionAlongParrent = source.relativePositionAlongParrent;
		}

		/// <summary>
		/// Gets or sets the orientation of the control point.
		/// </summary>
		/// <value>
		/// The local coordinate system.
		/// </value>
		public IMatrix44 LCSys
		{
			get { return this.lcSys; }
			set
			{
				// Reference comparison, so a new but equal matrix still marks the point modified.
				if (this.lcSys != value)
				{
					this.lcSys = value;
					this.Modify();
				}
			}
		}

		/// <summary>
		/// Gets or sets the information on how far along rebar's path can the point be found.
		/// </summary>
		/// <value>
		/// The relative position along parrent.
		/// </value>
		public double RelativePositionAlongParrent
		{
			get { return this.relativePositionAlongParrent; }
			set
			{
                this.relativePositionAlongParrent = value;
                this.Modify();
            }
		}

		private IMatrix44 lcSys;
		private double relativePositionAlongParrent;
	}
}
