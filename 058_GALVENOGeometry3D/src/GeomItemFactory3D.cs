/*
 * Registers 3D geometry items (points, points on lines or regions, line and arc segments,
 * polylines and regions) with the container storage handed to the base class. Add methods reject
 * null and pass the object to AddPersistentObj, returning the index it writes back. Create methods
 * build new items and register them in one of two ways: through CreatePersistentObj, or directly
 * in the type's container under a caller-supplied Id. Copy methods build a copy through a copy
 * constructor or CloneSegment and register it through the matching Add method. GetNew methods
 * return bare instances that are never registered.
 */
using System;
using GALVENO.DataModel;

namespace GALVENO.Geometry3D
{
    /// <summary>
    /// Represents a geometry3D item factory.
    /// </summary>
    public class GeomItemFactory3D : ModelItemFactoryBase, IGeomItemFactory3D
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GeomItemFactory3D"/> class.
        /// </summary>
		public GeomItemFactory3D(IContainerStorage containerStorage)
			: base(containerStorage)
        {
        }


		#region AddToXXX

		/// <summary>
		/// Null input throws ArgumentNullException with no parameter name. Index starts at -1 and
		/// is returned after AddPersistentObj receives it by ref, so -1 comes back if that call
		/// never assigns it. The other Add methods follow the same pattern.
		/// </summary>
		public int AddPoint(IPoint3D point3D)
        {
            if (point3D == null)
            {
                throw new ArgumentNullException();
            }
            int index = -1;
            AddPersistentObj<IPoint3D>(point3D, ref index);
            return index;
        }

        public int AddPointOnLine(IPointOnLine pointOnLine)
        {
            if (pointOnLine == null)
            {
                throw new ArgumentNullException();
            }
            int index = -1;
            AddPersistentObj<IPointOnLine>(pointOnLine, ref index);
            return index;
        }

        public int AddPointOnRegion(IPointOnRegion pointOnRegion)
        {
            if (pointOnRegion == null)
            {
                throw new ArgumentNullException();
            }
            int index = -1;
            AddPersistentObj<IPointOnRegion>(pointOnRegion, ref index);
            return index;
        }

        /// <summary>
        /// Dispatches on the runtime type. ILineSegment3D is tested first, so an object
        /// implementing both interfaces is added as a line segment. The chosen Add method's index
        /// is returned unchanged.
        /// </summary>
        public int AddSegment(ISegment3D segment)
        {
            if (segment == null)
            {
                throw new ArgumentNullException();
            }
            if (segment is ILineSegment3D)
            {
                return AddLineSegment(segment as ILineSegment3D);
            }
            if (segment is IArcSegment3D)
            {
                return AddArcSegment(segment as IArcSegment3D);
            }

            // Any segment that is neither a line nor an arc ends here.
            throw new NotImplementedException();
        }

        public int AddLineSegment(ILineSegment3D line)
        {
            if (line == null)
            {
                throw new ArgumentNullException();
            }
            int index = -1;
            AddPersistentObj<ILineSegment3D>(line, ref index);
            return index;
        }

        public int AddArcSegment(IArcSegment3D arc)
        {
            if (arc == null)
            {
                throw new ArgumentNullException();
            }
            int index = -1;
            AddPersistentObj<IArcSegment3D>(arc, ref index);
            return index;
        }

        public int AddPolyline(IPolyLine3D polyline)
        {
            if (polyline == null)
            {
                throw new ArgumentNullException();
            }
            int index = -1;
            AddPersistentObj<IPolyLine3D>(polyline, ref index);
            return index;
        }

        public int AddRegion(IRegion3D region)
        {
            if (region == null)
            {
                throw new ArgumentNullException();
            }
            int index = -1;
            AddPersistentObj<IRegion3D>(region, ref index);
            return index;
        }


        #endregion

        #region Createers
        /// <summary>
        /// Unlike the Add methods, the index starts at 0, and whatever CreatePersistentObj writes
        /// back is dropped; the caller only receives the item.
        /// </summary>
        public IPolyLine3D CreatePolyline()
        {
            int index = 0;
			return CreatePersistentObj<PolyLine3D, IPolyLine3D>(ref index);
        }
        /// <summary>
        /// Skips CreatePersistentObj: builds the polyline itself and registers it under the given
        /// Id through the IPolyLine3D container's AddWithId.
        /// </summary>
        public IPolyLine3D CreatePolyline(int Id)
        {
            IPolyLine3D item = new PolyLine3D();
            containerStorage.GetContainer<IPolyLine3D>().AddWithId(item, Id);
            return item;
        }
        public IPoint3D CreatePoint()
        {
			int index = 0;
			return CreatePersistentObj<Point3D, IPoint3D>(ref index);
		}
		/// <summary>
		/// The point is registered first, then its coordinates are set, and Modify is called once
		/// after all three are assigned.
		/// </summary>
		public IPoint3D CreatePoint(double x, double y, double z)
        {
            int index = 0;
            IPoint3D item = CreatePersistentObj<Point3D, IPoint3D>(ref index);
            item.X = x;
            item.Y = y;
            item.Z = z;
            ((IModelItem)item).Modify();
            return item;
        }
		/// <summary>
		/// Same order as the overload above, except that registration goes through AddWithId with
		/// the caller's Id instead of CreatePersistentObj.
		/// </summary>
		public IPoint3D CreatePoint(double x, double y, double z, int Id)
		{
			IPoint3D item = new Point3D();
			containerStorage.GetContainer<IPoint3D>().AddWithId(item, Id);
			item.X = x;
			item.Y = y;
			item.Z = z;
			((IModelItem)item).Modify();
			return item;
		}
		public IPointOnLine CreatePointOnLine()
		{
			int index = 0;
			return CreatePersistentObj<PointOnLine, IPointOnLine>(ref index);
		}
		/// <summary>
		/// The point is built from the given polyline and position, with both boolean constructor
		/// arguments passed as true, then registered under the caller's Id.
		/// </summary>
		public IPointOnLine CreatePointOnLine(IPolyLine3D polyLine, double position, int Id)
		{
			IPointOnLine item = new PointOnLine(polyLine, position, true, true);
			containerStorage.GetContainer<IPointOnLine>().AddWithId(item, Id);
			return item;
		}
		public ILineSegment3D CreateLineSegment()
        {
			int index = 0;
			return CreatePersistentObj<LineSegment3D, ILineSegment3D>(ref index);
		}
		public ILineSegment3D CreateLineSegment(int Id)
		{
			ILineSegment3D item = new LineSegment3D();
			containerStorage.GetContainer<ILineSegment3D>().AddWithId(item, Id);
			return item;
		}
		/// <summary>
		/// The segment is registered before its endpoints are set. The two points are assigned as
		/// passed, without being added to storage here, and Modify runs after both are set.
		/// </summary>
		public ILineSegment3D CreateLineSegment(IPoint3D p1, IPoint3D p2)
        {
            int index = 0;
            ILineSegment3D item = CreatePersistentObj<LineSegment3D, ILineSegment3D>(ref index);
			item.StartPoint = p1;
            item.EndPoint = p2;
			((IModelItem)item).Modify();
			return item;
        }
        public IArcSegment3D CreateArcSegment()
        {
            int index = 0;
            return CreatePersistentObj<ArcSegment3D, IArcSegment3D>(ref index);
        }
		public IArcSegment3D CreateArcSegment(int Id)
		{
			IArcSegment3D item = new ArcSegment3D();
			containerStorage.GetContainer<IArcSegment3D>().AddWithId(item, Id);
			return item;
		}
		/// <summary>
		/// Creates a ParabolaSegment3D but requests and returns it as IArcSegment3D, so callers
		/// handle it through the arc segment interface.
		/// </summary>
		public IArcSegment3D CreateParabolicSegment()
		{
			int index = 0;
			return CreatePersistentObj<ParabolaSegment3D, IArcSegment3D>(ref index);
		}
		public IRegion3D CreateRegion()
        {
            int index = 0;
            return CreatePersistentObj<Region3D, IRegion3D>(ref index);
        }
        #endregion

        #region CreateCopy
        /// <summary>
        /// The copy, not the source, is registered and returned. The index produced by AddPoint is
        /// discarded.
        /// </summary>
        public IPoint3D GetCopyPoint3D(IPoint3D source)
        {
            if (source == null)
            {
                throw new ArgumentNullException();
            }
            IPoint3D result = new Point3D(source);
            AddPoint(result);
            return result;
        }
        /// <summary>
        /// The copy is registered as an IPointOnLine but returned typed as IPoint3D.
        /// </summary>
        public IPoint3D GetCopyPointOnLine3D(IPointOnLine source)
        {
            if (source == null)
            {
                throw new ArgumentNullException();
            }
            IPointOnLine result = new PointOnLine(source);
            AddPointOnLine(result);
            return result;
        }
        /// <summary>
        /// Same pattern as the other copy methods: a PointOnRegion copy is added through
        /// AddPointOnRegion and returned typed as IPoint3D.
        /// </summary>
        public IPoint3D GetCopyPointOnRegion(IPointOnRegion source)
        {
            if (source == null)
            {
                throw new ArgumentNullException();
            }
            IPointOnRegion result = new PointOnRegion(source);
            AddPointOnRegion(result);
            return result;
        }
        public IPolyLine3D GetCopyPolyline3D(IPolyLine3D source)
        {
            if (source == null)
            {
                throw new ArgumentNullException();
            }
            IPolyLine3D result = new PolyLine3D(source);
            AddPolyline(result);
            return result;
        }
        /// <summary>
        /// The clone flag is forwarded to CloneSegment unchanged. The result then goes through
        /// AddSegment, so it is routed by its runtime type. A clone that is neither a line nor an
        /// arc throws NotImplementedException after it has been created.
        /// </summary>
        public ISegment3D GetCopySegment3D(ISegment3D source, bool clone = true)
        {
            if (source == null)
            {
                throw new ArgumentNullException();
            }
            ISegment3D result = source.CloneSegment(clone);
            AddSegment(result);
            return result;
        }
        public IRegion3D GetCopyRegion3D(IRegion3D source)
        {
            if (source == null)
            {
                throw new ArgumentNullException();
            }
            IRegion3D result = new Region3D(source);
            AddRegion(result);
            return result;
        }
#endregion
        #region GetNew
        /// <summary>
        /// Returns an unregistered instance; it can be registered later by passing it to AddPoint.
        /// </summary>
        public IPoint3D GetNewPoint3D()
        {
            return new Point3D();
        }
        public IPoint3D GetNewPointOnLine3D()
        {
            return new PointOnLine();
        }
        /// <summary>
        /// Both segment getters return their concrete segment typed only as ISegment3D. Passing
        /// either to AddSegment routes it back to the matching typed Add method.
        /// </summary>
        public ISegment3D GetNewLineSegment3D()
        {
            return new LineSegment3D();
        }
        public ISegment3D GetNewArcSegment3D()
        {
            return new ArcSegment3D();
        }
        /// <summary>
        /// Neither this polyline nor the region below is added to storage; AddPolyline or AddRegion
        /// registers them.
        /// </summary>
        public IPolyLine3D GetNewPolyline3D()
        {
            return new PolyLine3D();
        }
        public IRegion3D GetNewRegion3D()
        {
            return new Region3D();
        }
        #endregion

    }
}
