using System;
using System.Collections.Generic;
using GALVENO.Geometry3D;
using GALVENO.Geometry3D.GeometryModel;
using GALVENO.DataModel;
using GALVENO.BasicTypes;
using GALVENO.StructModel;
using System.ComponentModel;
using System.Xml.Serialization;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Point support at a node. Each of the six directions carries its own support type, flexible
	/// stiffness and, for translations, an eccentricity. The geometry point is watched through weak
	/// events, so edits to the point flag this support as changed too.
	/// </summary>
	public class PointSupportNode : ElementWithAttributes, GALVENO.StructModel.Structure.ISupportGeneral, IStructurePointSupportNode, GALVENO.StructModel.Structure.IPointSupportNode, IGeometryElementBase, IPropertyBuild
	{
		private IPoint3D geoPoint;

		private ItemInContainerId geoPointIdentifier;

		private ICoordSystemByVector localCoordinateSystem;

		/// <summary>
		/// A cached transformation matrix. It is rebuilt whenever LocalCoordinateSystem is
		/// replaced, and it is not stored with the object.
		/// </summary>
		[NonSerialized]
		private IMatrix44 tmpTransformation;

		#region Initialize
		/// <summary>
		/// Default constructor. Translations are rigid, rotations are free.
		/// </summary>
		public PointSupportNode()
		{
			// Initialize sets the default fixity and clears the local system, so it must run
			// before anything else in this constructor.
			Initialize();

			geoPoint = new Point3D();
			SubscribeGeometryEvents();

			tmpTransformation = null;

			Placement = SupportPlacement.Unknown;
		}



		/// <summary>
		/// Constructor with supoort types in all directions.
		/// </summary>
		/// <param name="allTypes">Support types in all Xyz and Rx, Ry, Rz directions.</param>
		public PointSupportNode(SupportTypeInDirrection allTypes)
		{
			// This constructor does not call Initialize. Every direction gets the same given type,
			// and the local system is cleared separately below.
			SupportTypeX = allTypes;
			SupportTypeY = allTypes;
			SupportTypeZ = allTypes;

			SupportTypeRX = allTypes;
			SupportTypeRY = allTypes;
			SupportTypeRZ = allTypes;

			geoPoint = new Point3D();
			localCoordinateSystem = null;
			SubscribeGeometryEvents();

			tmpTransformation = null;

			Placement = SupportPlacement.Unknown;
		}



		/// <summary>
		/// Constructor with known new geometry point. Translations are rigid, rotations are free.
		/// </summary>
		/// <param name="point">New point geometry.</param>
		public PointSupportNode(IPoint3D point)
		{
			// The given point is kept as the same instance, not copied. Later edits to it reach
			// this support through the subscription.
			Initialize();
			geoPoint = point;
			SubscribeGeometryEvents();

			tmpTransformation = null;

			Placement = SupportPlacement.Unknown;
		}



		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="pointSupport">Point support to be copied.</param>
		public PointSupportNode(PointSupportNode pointSupport)
		{
			// The point instance is shared with the source support. Flexible stiffnesses, the
			// local coordinate system and Placement are not copied, and Placement is reset to
			// Unknown.
			geoPoint = pointSupport.GeoPoint;

			SupportTypeX = pointSupport.SupportTypeX;
			SupportTypeY = pointSupport.SupportTypeY;
			SupportTypeZ = pointSupport.SupportTypeZ;

			SupportTypeRX = pointSupport.SupportTypeRX;
			SupportTypeRY = pointSupport.SupportTypeRY;
			SupportTypeRZ = pointSupport.SupportTypeRZ;

			EccentricityX = pointSupport.EccentricityX;
			EccentricityY = pointSupport.EccentricityY;
			EccentricityZ = pointSupport.EccentricityZ;
			SubscribeGeometryEvents();

			tmpTransformation = null;

			Placement = SupportPlacement.Unknown;
		}

		/// <summary>
		/// Sets the default support types. Translations are rigid, rotations are free.
		/// </summary>
		private void Initialize()
		{
			SupportTypeX = SupportTypeInDirrection.Rigid;
			SupportTypeY = SupportTypeInDirrection.Rigid;
			SupportTypeZ = SupportTypeInDirrection.Rigid;

			SupportTypeRX = SupportTypeInDirrection.Free;
			SupportTypeRY = SupportTypeInDirrection.Free;
			SupportTypeRZ = SupportTypeInDirrection.Free;

			localCoordinateSystem = null;
		}

		/// <summary>
		/// Event subscriptions do not survive storage, so after a load the listener must be
		/// attached to the geometry point again.
		/// </summary>
		public override void OnLoad()
		{
			base.OnLoad();
			SubscribeGeometryEvents();
		}

		#endregion

		#region Public properties
		/// <summary>
		/// Geometry point.
		/// </summary>

		[BriviDexDoNotConvertAsReference]
		public IPoint3D GeoPoint
		{
			// The point may still be unloaded, identified only by geoPointIdentifier. GetValue
			// resolves it on first access.
			get { return LazyLoadedStorageItem<IPoint3D>.GetValue(this, ref geoPointIdentifier, ref geoPoint); }

			set
			{
				if (geoPoint != value)
				{
					// The listener is moved from the old point to the new one. Without this,
					// changes to a replaced point would still notify this support.
					UnsubscribeGeometryEvents();
					LazyLoadedStorageItem<IPoint3D>.SetValue(this, ref geoPointIdentifier, ref geoPoint, value);
					SubscribeGeometryEvents();

					Modify();
				}
			}
		}

		/// <summary>
		/// Geometry point for serialization.
		/// </summary>
		/// <value >The point for serialization.</value>
		[XmlElement(ElementName = "GeoPoint")]
		[BriviDexIgnoreProperty]
		public Point3D GeoPointSerialize
		{
			// Returns null when the point is an IPoint3D that is not a Point3D. The setter
			// bypasses the event subscription and Modify.
			get { return geoPoint as Point3D; }
			set { geoPoint = value; }
		}

		/// <summary>
		/// Local coordinate system for serialization.
		/// </summary>
		/// <value>The local coordinate system for serialization.</value>
		[XmlElement(ElementName = "GeoPoint")]
		[BriviDexIgnoreProperty]
		public CoordSystemByVector CoordSystemSerialize
		{
			get { return localCoordinateSystem as CoordSystemByVector; }
			set { localCoordinateSystem = value; }
		}

		#region Eccentricities
		/// <summary>
		/// Eccentricity of the support in the x axis direction.
		/// </summary>
		public double EccentricityX { get; set; }

		/// <summary>
		/// Eccentricity of the support in the y axis direction.
		/// </summary>
		public double EccentricityY { get; set; }

		/// <summary>
		/// Eccentricity of the support in the z axis direction.
		/// </summary>
		public double EccentricityZ { get; set; }

		#endregion

		/// <summary>
		/// Support location in connection.
		/// </summary>
		public SupportPlacement Placement { get; set; }

		/// <summary>
		/// Local coordinate system for support rotations.
		/// </summary>
		public ICoordSystemByVector LocalCoordinateSystem
		{
			get { return localCoordinateSystem; }

			set
			{
				if (localCoordinateSystem != value)
				{
					localCoordinateSystem = value;
					// The cached matrix depends on the local system, so it is dropped here and
					// rebuilt on the next GetCoordinateSystemMatrix call.
					tmpTransformation = null;
					Modify();
				}
			}
		}

		#region flexible stiffnesses

		/// <summary>
		/// Flexible support stiffness in the x axis direction. 
		/// </summary>
		public double FlexibleStiffnessX { get; set; }

		/// <summary>
		/// Flexible support stiffness in the y axis direction. 
		/// </summary>
		public double FlexibleStiffnessY { get; set; }

		/// <summary>
		/// Flexible support stiffness in the z axis direction. 
		/// </summary>
		public double FlexibleStiffnessZ { get; set; }

		/// <summary>
		/// Flexible support stiffness in the rotation about x.
		/// </summary>
		public double FlexibleStiffnessRX { get; set; }

		/// <summary>
		/// Flexible support stiffness in the rotation about y.
		/// </summary>
		public double FlexibleStiffnessRY { get; set; }

		/// <summary>
		/// Flexible support stiffness in the rotation about z.
		/// </summary>
		public double FlexibleStiffnessRZ { get; set; }

		#endregion flexible stiffness

		/// <summary>
		/// Type of the support in the x axis direction.
		/// </summary>
		public SupportTypeInDirrection SupportTypeX { get; set; }

		/// <summary>
		/// Type of the support in the y axis direction.
		/// </summary>
		public SupportTypeInDirrection SupportTypeY { get; set; }

		/// <summary>
		/// Type of the support in the z axis direction.
		/// </summary>
		public SupportTypeInDirrection SupportTypeZ { get; set; }

		/// <summary>
		/// Type of the support in the rotation about x.
		/// </summary>
		public SupportTypeInDirrection SupportTypeRX { get; set; }

		/// <summary>
		/// Type of the support in the rotation about y.
		/// </summary>
		public SupportTypeInDirrection SupportTypeRY { get; set; }

		/// <summary>
		/// Type of the support in the rotation about z.
		/// </summary>
		public SupportTypeInDirrection SupportTypeRZ { get; set; }

		/// <summary>
		/// Get or set the support type direction.
		/// </summary>
		/// <param name="dir">Support direction.</param>
		/// <returns>Returns the support type.</returns>
		[BriviDexIgnoreProperty]
		public SupportTypeInDirrection this[SupportDirrection dir]
		{
			get
			{
				switch(dir)
				{
					case SupportDirrection.X:
						return SupportTypeX;
					case SupportDirrection.Y:
						return SupportTypeY;
					case SupportDirrection.Z:
						return SupportTypeZ;
					case SupportDirrection.Rx:
						return SupportTypeRX;
					case SupportDirrection.Ry:
						return SupportTypeRY;
					case SupportDirrection.Rz:
						return SupportTypeRZ;
					default:
						// Only the six defined directions are handled. Any other value throws,
						// whether reading or writing.
						throw new NotImplementedException("Unexpected support direction");
				}
			}
			set
			{
				switch(dir)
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
					case SupportDirrection.Rx:
						SupportTypeRX = value;
						break;
					case SupportDirrection.Ry:
						SupportTypeRY = value;
						break;
					case SupportDirrection.Rz:
						SupportTypeRZ = value;
						break;
					default:
						throw new NotImplementedException("Unexpected support direction");
				}
			}
		}

		/// <summary>
		/// Geometry point of the support. 
		/// </summary>
		[BriviDexIgnoreProperty]
		public ElementBase Geometry
		{
			// This is the same storage as GeoPoint. The cast returns null if the point is not an
			// ElementBase.
			get { return LazyLoadedStorageItem<IPoint3D>.GetValue(this, ref geoPointIdentifier, ref geoPoint) as ElementBase; }

			set
			{
				if (geoPoint != value)
				{
					UnsubscribeGeometryEvents();
					// A value that is not an IPoint3D is stored as null. Because the change check
					// compares before the cast, such a value still triggers Modify.
					LazyLoadedStorageItem<IPoint3D>.SetValue(this, ref geoPointIdentifier, ref geoPoint, value as IPoint3D);
					SubscribeGeometryEvents();

					Modify();
				}
			}
		}

		#endregion Public properties

		#region IPropertyBuild

		/// <summary>
		/// These are the property names exposed for building properties: Id plus the six support
		/// types. Stiffness and eccentricity are not included.
		/// </summary>
		public virtual List<string> PrepareProperty()
		{
			List<string> propertyList = new List<string>();
			propertyList.Add("Id");
			propertyList.Add("SupportTypeX");
			propertyList.Add("SupportTypeY");
			propertyList.Add("SupportTypeZ");
			propertyList.Add("SupportTypeRX");
			propertyList.Add("SupportTypeRY");
			propertyList.Add("SupportTypeRZ");
			return propertyList;
		}

		#endregion // IPropertyBuild

		#region IRebuildModel

		public virtual bool Rebuild()
		{
			return true;
		}

		#endregion IRebuildModel

		#region Service functions

		/// <summary>
		/// Checks if all directions are free. 
		/// </summary>
		/// <returns>Returns true when all directions are free.</returns>
		public bool IsFreeAll()
		{
			return SupportTypeX == SupportTypeInDirrection.Free
				   && SupportTypeY == SupportTypeInDirrection.Free
				   && SupportTypeZ == SupportTypeInDirrection.Free
				   && SupportTypeRX == SupportTypeInDirrection.Free
				   && SupportTypeRY == SupportTypeInDirrection.Free
				   && SupportTypeRZ == SupportTypeInDirrection.Free;
		}

		/// <summary>
		/// Returns the support frame, with its origin at the point shifted by the eccentricities.
		/// For example, a point at (1,2,3) with EccentricityZ 0.5 gives origin (1,2,3.5). Without a
		/// local system the axes are global. The matrix is cached, and only its origin is refreshed
		/// on later calls. The returned instance is shared between calls.
		/// </summary>
		public IMatrix44 GetCoordinateSystemMatrix()
		{
			Point3D p = new Point3D(GeoPoint.X + EccentricityX, GeoPoint.Y + EccentricityY, GeoPoint.Z + EccentricityZ);
			if (tmpTransformation == null)
			{
				if (localCoordinateSystem != null)
				{
					tmpTransformation = localCoordinateSystem.GetCoordinateSystemMatrix(p);
				}
				else
				{
					Vector3D xAxis = new Vector3D(1, 0, 0);
					Vector3D yAxis = new Vector3D(0, 1, 0);
					Vector3D zAxis = new Vector3D(0, 0, 1);
					tmpTransformation = new Matrix44(p, xAxis, yAxis, zAxis);
				}
			}
			else
			{
				// The axes are reused from the cache, but the origin is recomputed every time
				// because the point or the eccentricities may have moved.
				tmpTransformation.Origin = p;
			}
			return tmpTransformation;
		}
		#endregion

		#region Geometry events

		private void SubscribeGeometryEvents()
		{
			if (geoPoint != null)
			{
				WeakEventManagerBase<GALVENO.DataModel.PropertyChangedEventManager, ElementBase>.AddListener(geoPoint, this);
			}
		}

		private void UnsubscribeGeometryEvents()
		{
			if (geoPoint != null)
			{
				WeakEventManagerBase<GALVENO.DataModel.PropertyChangedEventManager, ElementBase>.RemoveListener(geoPoint, this);
			}
		}

		private void GeometryChanged(object sender)
		{
			NotifyAllChanges();
		}

		/// <summary>
		/// Any property-changed event from the watched point is treated as a geometry change. All
		/// changes on this support are then reported.
		/// </summary>
		protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
		{
			base.ReceiveWeakEventTo(managerType, sender, e);
			if (managerType == typeof(GALVENO.DataModel.PropertyChangedEventManager))
			{
				GeometryChanged(sender);
				return true;
			}
			return false;
		}

		#endregion
	}



	/// <summary>
	/// Attribute for point support.
	/// </summary>
	public class PointSupportNodeAttribute : PersistentBase, IPointSupportNodeAttribute
	{
		/// <summary>
		/// Modeller identifiers of the support and its node. Both are 0 until they are set.
		/// </summary>
		private int modelerSupportId;

		private int modelerNodeId;

		public PointSupportNodeAttribute()
		{
			modelerSupportId = 0;
			modelerNodeId = 0;
		}

		/// <summary>
		/// ID of the support in the modeller.
		/// </summary>
		public int ModelerSupportId
		{
			get { return modelerSupportId; }
			set
			{
				if (value != modelerSupportId)
				{
					modelerSupportId = value;
					Modify();
				}
			}
		}

		/// <summary>
		/// ID of the node in the modeller.
		/// </summary>
		public int ModelerNodeId
		{
			get { return modelerNodeId; }
			set
			{
				if (value != modelerNodeId)
				{
					modelerNodeId = value;
					Modify();
				}
			}
		}
	}
}
