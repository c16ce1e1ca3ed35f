namespace GALVENO.StructModel.Structure
{
	using System;
	using System.Collections.Generic;
	using GALVENO.DataModel;
	using GALVENO.Geometry3D;
	using static GALVENO.Extension;
	using System.Xml.Linq;
	using System.Linq;
	using PrideZa.Diagnostics;

	/// <summary>
	/// Segment of line supporr
	/// </summary>
	/// <remarks>
	/// Segment of line supporr
	/// </remarks>
	/// <remarks>
	/// Description: Segment of line supporr
	/// </remarks>
	/// <inherits>ElementBase,ISupportGeneral,ILineSupportSegment</inherits>
	public class LineSupportSegment : ElementBase, ISupportGeneral, ILineSupportSegment
	{
		private GALVENO.Geometry3D.ISegment3D geoSegment = null;
		private GALVENO.Geometry3D.ICoordSystem localCoordinateSystem = null;
		#region Constructors 


		/// <summary>
		/// Base constructor
		/// </summary>
		public LineSupportSegment()
		{
			Initialize();
			SubscribeGeometryEvents();
		}

		/// <summary>
		/// Constructor with specified segment.
		/// </summary>
		/// <param name="segment">Geometrical segment of beam/column</param>
		public LineSupportSegment(ISegment3D segment)
		{
			Initialize();

			geoSegment = segment;

			SubscribeGeometryEvents();
		}

		/// <summary>
		/// Copy constructor. Only geometry id copy
		/// </summary>
		/// <param name="lineSupport">Source member.</param>
		public LineSupportSegment(LineSupportSegment lineSupport)
		{
			// Initialize is not called here, so the stiffness values and the local coordinate
			// system are not copied and keep their defaults.
			geoSegment = lineSupport.geoSegment;

			SupportTypeX = lineSupport.SupportTypeX;
			SupportTypeY = lineSupport.SupportTypeY;
			SupportTypeZ = lineSupport.SupportTypeZ;

			SupportTypeRX = lineSupport.SupportTypeRX;
			SupportTypeRY = lineSupport.SupportTypeRY;
			SupportTypeRZ = lineSupport.SupportTypeRZ;
			supportType = lineSupport.supportType;

			SubscribeGeometryEvents();
		}

		#endregion

		#region Properties and indexators

		/// <summary>
		/// Segment which defines geometry of the beam.
		/// </summary>
		public ISegment3D GeoSegment
		{
			get { return geoSegment; }
			set
			{
				// The old listener is removed before the field is replaced, so this segment never
				// stays subscribed to a geometry it no longer uses.
				if (geoSegment != value)
				{
					UnsubscribeGeometryEvents();
					geoSegment = value;
					SubscribeGeometryEvents();
					Modify();
				}
			}
		}

		/// <summary>
		/// Geometry definition of support segment.
		/// </summary>
		/// <remarks>
		/// Geometry definition of support segment.
		/// </remarks>
		public ElementBase Geometry
		{
			get { return geoSegment as ElementBase; }
			set
			{
				// The value is cast with "as", so an element that is not an ISegment3D leaves the
				// segment null and drops the subscription.
				if (geoSegment != value)
				{
					UnsubscribeGeometryEvents();
					geoSegment = value as ISegment3D;
					SubscribeGeometryEvents();
					Modify();
				}
			}
		}

		/// <summary>
		/// Local cordinate system.
		/// </summary>
		/// <remarks>
		/// Local cordinate system.
		/// </remarks>
		public ICoordSystem LocalCoordinateSystem
		{
			get { return localCoordinateSystem; }
			set
			{
				if (localCoordinateSystem != value)
				{
					localCoordinateSystem = value;
					Modify();
				}
			}
		}
		private LineSupportType supportType = LineSupportType.Support;

		/// <summary>
		/// Type of supports used.
		/// </summary>
		/// <remarks>
		/// Type of supports used.
		/// </remarks>
		public LineSupportType SupportType
		{
            get { return supportType; }
            set
            {
                if (value != supportType)
                {
                    supportType = value;
                    Modify();
                }
            }
		}
        /// <summary>
        /// True only when SupportType is Formwork. This value is derived on each read and is not
        /// stored.
        /// </summary>
        public bool IsFormwork
        {
            get
            {
                return supportType == LineSupportType.Formwork;
            }
        }

        /// <summary>
        /// Stiffness of flexible support in direction X
        /// </summary>
        public double FlexibleStiffnessX { get; set; }

        /// <summary>
        /// Stiffness of flexible support in direction Y
        /// </summary>
        public double FlexibleStiffnessY { get; set; }

        /// <summary>
        /// Stiffness of flexible support in direction Z
        /// </summary>
        public double FlexibleStiffnessZ { get; set; }

		/// <summary>
		/// Stiffness of flexible support in direction RX
		/// </summary>
        public double FlexibleStiffnessRX { get; set; }

		/// <summary>
		/// Stiffness of flexible support in direction RY
		/// </summary>
        public double FlexibleStiffnessRY { get; set; }


		/// <summary>
		/// Stiffness of flexible support in direction RZ
		/// </summary>
        public double FlexibleStiffnessRZ { get; set; }
		/// <summary>
		/// Type of support in direction X.
		/// </summary>
		/// <remarks>
		/// Type of support in direction X.
		/// </remarks>
		public SupportTypeInDirrection SupportTypeX
		{
			get;set;
		}

		/// <summary>
		/// Type of support in direction Y.
		/// </summary>
		/// <remarks>
		/// Type of support in direction Y.
		/// </remarks>
		public SupportTypeInDirrection SupportTypeY
		{
			get; set;
		}
		/// <summary>
		/// Type of support in direction Z.
		/// </summary>
		/// <remarks>
		/// Type of support in direction Z.
		/// </remarks>
		public SupportTypeInDirrection SupportTypeZ
		{
			get;set;
		}
		/// <summary>
		/// Type of support in direction RX.
		/// </summary>
		/// <remarks>
		/// Type of support in direction RX.
		/// </remarks>
		public SupportTypeInDirrection SupportTypeRX
		{
			get; set;
		}
		/// <summary>
		/// Type of support in direction RY.
		/// </summary>
		/// <remarks>
		/// Type of support in direction RY.
		/// </remarks>
		public SupportTypeInDirrection SupportTypeRY
		{
			get; set;
		}
		/// <summary>
		/// Type of support in direction RZ.
		/// </summary>
		/// <remarks>
		/// Type of support in direction RZ.
		/// </remarks>
		public SupportTypeInDirrection SupportTypeRZ
		{
			get;set;
		}

		/// <summary>
		/// Proxy-indexer for support direction.
		/// </summary>
		public SupportTypeInDirrection this[SupportDirrection dir]
		{
			// Only the six listed directions are mapped. Any other value throws, both on read and
			// on write.
			get
			{
				switch (dir)
				{
					case SupportDirrection.X:
						return SupportTypeX;
					case SupportDirrection.Y:
						return SupportTypeY;
					case SupportDirrection.Z:
						return SupportTypeZ;
					case SupportDirrection.RX:
						return SupportTypeRX;
					case SupportDirrection.RY:
						return SupportTypeRY;
					case SupportDirrection.RZ:
						return SupportTypeRZ;
					default:
						throw new System.NotImplementedException("Unexpected support direction");
				}
			}
			set
			{
				switch (dir)
				{
					case SupportDirrection.X:
						SupportTypeX = value;
						break;
					case SupportDirrection.Y:
						SupportTypeY = value;
						break;
					case SupportDirrection.Z:
						SupportTypeZ = value;
						break;
					case SupportDirrection.RX:
						SupportTypeRX = value;
						break;
					case SupportDirrection.RY:
						SupportTypeRY = value;
						break;
					case SupportDirrection.RZ:
						SupportTypeRZ = value;
						break;
					default:
						throw new System.NotImplementedException("Unexpected support direction");
				}
			}
		}
		#endregion

		/// <summary>
		/// After loading from storage the weak subscription has to be made again, because listeners
		/// are not restored together with the persisted fields.
		/// </summary>
		public override void OnLoad()
		{
			base.OnLoad();

			SubscribeGeometryEvents();
		}


		/// <summary>
		/// A null segment is skipped. Subscribe and unsubscribe must stay paired around every
		/// change of geoSegment.
		/// </summary>
		private void SubscribeGeometryEvents()
		{
			if (geoSegment != null)
				PropertyChangedEventManager.AddListener(geoSegment, this);
		}

		private void UnsubscribeGeometryEvents()
		{
			if (geoSegment != null)
				PropertyChangedEventManager.RemoveListener(geoSegment, this);
		}

		private void GeometryChanged(object sender)
		{
			NotifyAllChanges();
		}

		/// <summary>
		/// Every PropertyChanged event coming through the weak-event manager is treated as a change
		/// of the geometry segment. This is the only source subscribed here, and it causes all
		/// changes to be announced again.
		/// </summary>
		protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
		{
			base.ReceiveWeakEventTo(managerType, sender, e);
			if (managerType == typeof(PropertyChangedEventManager))
			{
				GeometryChanged(sender);
				return true;
			}

			return false;
		}
		/// <summary>
		/// Initialize.
		/// </summary>
		/// <remarks>
		/// Initialize.
		/// </remarks>
		private void Initialize()
		{
			// Translations start as Standard and rotations as Free, which matches the usual pinned
			// line support.
			SupportTypeX = SupportTypeInDirrection.Standard;
			SupportTypeY = SupportTypeInDirrection.Standard;
			SupportTypeZ = SupportTypeInDirrection.Standard;

			SupportTypeRX = SupportTypeInDirrection.Free;
			SupportTypeRY = SupportTypeInDirrection.Free;
			SupportTypeRZ = SupportTypeInDirrection.Free;

			localCoordinateSystem = null;
			supportType = LineSupportType.Support;
		}

		/// <summary>
		/// Method must be override in derived class.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Method must be override in derived class.
		/// </remarks>
		public virtual List<string> PrepareProperty()
		{
			// This list names only the id and the six direction types. Stiffnesses and the
			// coordinate system are not part of it.
			return new List<string> { "Id","SupportTypeX", "SupportTypeY", "SupportTypeZ", 
				"SupportTypeRX", "SupportTypeRY", "SupportTypeRZ"};
		}

		/// <summary>
		/// Build object.
		/// </summary>
		/// <returns>
		/// Always true </returns>
		/// <remarks>
		/// Always returns true 
		/// </remarks>
		public virtual bool Rebuild()
		{
			return true;
		}

		/// <summary>
		/// Returns matrix of local coordinate system on segment. Allows to create combination of local coordinate 
		/// system with transformation to specific topoly of greometry. If position is zero it uses start topology,
		/// if position is Length uses end topology. otherwise it creates coordinate system based on Offset topology.
		/// see GALVENO.Geometry3D.GeomOperation.GetTransformation for details of crating specific topology matrix.
		/// Local coord system on start and end topology is propagated from member to all tapers and keep as it is.
		/// Local coord system for offset topology is defined by matrix local->member->taper->LocalCoordSys;
		/// </summary>
		/// <param name="position">Position on segment</param>
		/// <param name="relative">True if position is relative to segment length (0-1). False if it is in length units</param>
		/// <returns>
		/// Matrix of local coordinate system on segment. Allows to create combination of local coordinate </returns>
		/// <remarks>
		/// Matrix of local coordinate system on segment. Allows to create combination of local coordinate 
		/// system with transformation to specific topoly of greometry. If position is zero it uses start topology,
		/// if position is Length uses end topology. otherwise it creates coordinate system based on Offset topology.
		/// see GALVENO.Geometry3D.GeomOperation.GetTransformation for details of crating specific topology matrix.
		/// Local coord system on start and end topology is propagated from member to all tapers and keep as it is.
		/// Local coord system for offset topology is defined by matrix local->member->taper->LocalCoordSys;
		/// </remarks>
		public IMatrix44 GetCoordinateSystemMatrix(double position, bool relative)
		{
			// Returns null when there is no segment, and also when a local system is set that is
			// neither CoordSystemByPoint nor CoordSystemByVector.
			IMatrix44 matrix = null;

			if (geoSegment == null)
				return null;

			// With relative false, the position is divided by the segment length, so 2.5 on a
			// segment of length 10 becomes 0.25. A zero-length segment maps every position to 0,
			// which avoids dividing by zero.
			var rel = position;
			if (relative == false)
			{
				var len = GeomOperation.GetLength(geoSegment);
				if (len.IsZero())
				{
					rel = 0;
				}
				else
				{
					rel = position / len;
				}
			}

			if (localCoordinateSystem != null)
			{
				// A by-point system needs the point at the relative position and a second point
				// one tangent step ahead of it, so that its axes follow the segment direction
				// there.
				if (localCoordinateSystem is CoordSystemByPoint)
				{
					IPoint3D pos = null;
					GeomOperation.GetPointOnSegment(geoSegment, rel, ref pos);

					var tang = new Vector3D();
					GeomOperation.GetTangentOnSegment(geoSegment, rel, ref tang);

					var next = GeomOperation.Add(pos, tang);

					matrix = localCoordinateSystem.GetCoordinateSystemMatrix(pos, next);
				}
				else if (localCoordinateSystem is CoordSystemByVector)
				{
					// A by-vector system ignores the position, so every point along the segment
					// gets the same matrix.
					matrix = localCoordinateSystem.GetCoordinateSystemMatrix(null, null);
				}
			}
			else
			{
				// Without a local system the matrix comes from the segment geometry itself at the
				// relative position.
				matrix = GeomOperation.GetTransformation(geoSegment, rel);
			}

			return matrix;
		}
	}
}
