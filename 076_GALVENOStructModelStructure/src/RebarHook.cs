using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A class with the common local coordinate system, translation, and rotation.
	/// </summary>
	public abstract class RebarHookBase : PersistentBase, IRebarHookBase
  {
    protected RebarHookBase()
		{
		}

		/// <summary>
		/// Creates a deep-clone of this object.
		/// </summary>
		/// <param name="source">Source object.</param>
		protected RebarHookBase(IRebarHookBase source)
		{
			// The axis is copied into a new vector so source and clone never share one.
			this.axisY = new Vector3D(source.AxisY);
			this.reverse = source.Reverse;
			this.angleXDeg = source.AngleX;
			this.translateX = source.TranslateX;
		}

		/// <summary>
		/// Creates a new instance of RebarHookBase class.
		/// </summary>
		/// <param name="_axisY">Direction of the LCS Y-axis</param>
		/// <param name="_angleXDeg">Rotation around the LCS Y-axis</param>
		/// <param name="_translateX">Translation along the LCS X-axis</param>
		protected RebarHookBase(Vector3D _axisY, double _angleXDeg, double _translateX)
		{
			// Goes through the setter, so the hook is marked modified when the axis differs; the
			// angle and shift are set directly.
			this.AxisY = _axisY;
			this.angleXDeg = _angleXDeg;
			this.translateX = _translateX;
		}

		/// <summary>
		/// Gets or sets the direction of the LCS Y-axis.
		/// </summary>
		/// <value>
		/// The axis Y.
		/// </value>
		public Vector3D AxisY
		{
			get { return this.axisY; }
			set
			{
				// Reference comparison, so an equal but separate vector still counts as a change.
				if (this.axisY != value)
				{
					this.axisY = value;
					this.Modify();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to reverse.
		/// </summary>
		/// <value>
		/// <c>true</c> if reverse; otherwise, <c>false</c>.
		/// </value>
		public bool Reverse
		{
			get { return this.reverse; }
			set
			{
				if (this.reverse != value)
				{
					this.reverse = value;
					this.Modify();
				}
			}
		}

		/// <summary>
		/// Gets or sets the rotation around the LCS Y-axis.
		/// </summary>
		/// <value>
		/// The angle X.
		/// </value>
		public double AngleX
		{
			get { return this.angleXDeg; }
			set
			{
				this.angleXDeg = value;
				this.Modify();
			}
		}

		/// <summary>
		/// Gets or sets the translation along the LCS X-axis.
		/// </summary>
		/// <value>
		/// The translate X.
		/// </value>
		public double TranslateX
		{
			get { return this.translateX; }
			set
			{
				this.translateX = value;
				this.Modify();
			}
		}

		/// <summary>
		/// By default, the values of the local coordinate system are the following:
		/// - Axis Y = (0,1,0),
		/// - Angle = 0,
		/// - Translate = 0 and
		/// - Reverse = false.
		/// </summary>
		/// <returns></returns>
		public abstract IRebarHookBase DeepClone();

		private Vector3D axisY;
		private bool reverse;
		private double angleXDeg;
		private double translateX;
	}

	/// <summary>
	/// A class describing a hook with radius, angle, and bend length.
	/// </summary>
	public class RebarHookBend : RebarHookBase, IRebarHookBend
	{
		public RebarHookBend()
		{
		}

		/// <summary>
		/// Creates a deep-clone of this object.
		/// </summary>
		/// <param name="source">Source object.</param>
		public RebarHookBend(IRebarHookBend source): base(source)
		{
			// The setters mark the clone modified only for values that are not zero.
			this.Length = source.Length;
			this.AngleDeg = source.AngleDeg;
			this.Radius = source.Radius;
		}

		/// <summary>
		/// Creates a new instance of Hook class.
		/// </summary>
		/// <param name="_axisY">Direction of the LCS Y-axis</param>
		/// <param name="_angleXDeg">Rotation around the LCS Y-axis</param>
		/// <param name="_translateX">Translation along the LCS X-axis</param>
		/// <param name="_length">Length of the bend</param>
		/// <param name="_angleDeg">Angle of the hook circle (in degree)</param>
		/// <param name="_radius">Radius of the bend</param>
		public RebarHookBend(Vector3D _axisY, double _angleXDeg, double _translateX, double _length, double _angleDeg, double _radius): base(_axisY, _angleXDeg, _translateX)
		{
			this.Length = _length;
			this.AngleDeg = _angleDeg;
			this.Radius = _radius;
		}

		/// <summary>
		/// Gets or sets the length of the bend.
		/// </summary>
		/// <value>
		/// The length.
		/// </value>
		public double Length
		{
			get { return this.length; }
			set
			{
				if (this.length != value)
				{
					this.length = value;
					this.Modify();
				}
			}
		}

		/// <summary>
		/// Gets or sets the angle of the hook circle.
		/// </summary>
		/// <value>
		/// The angle in deg.
		/// </value>
		public double AngleDeg
		{
			get { return this.angleDeg; }
			set
			{
				if (this.angleDeg != value)
				{
					this.angleDeg = value;
					this.Modify();
				}
			}
		}

		/// <summary>
		/// Gets or sets the radius of the hook.
		/// </summary>
		/// <value>
		/// The radius.
		/// </value>
		public double Radius
		{
			get { return this.radius; }
			set
			{
				if (this.radius != value)
				{
					this.radius = value;
					this.Modify();
				}
			}
		}

		/// <summary>
		/// By default the values are the following: Length = 0.0, Angle = 0.0 and Radius = 0.0.
		/// </summary>
		/// <returns></returns>
		public override IRebarHookBase DeepClone()
		{
			return new RebarHookBend(this);
		}

		private double length;
		private double angleDeg;
		private double radius;
	}
}
