using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using SyneLin.BriviDex;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;

namespace GALVENO.StructModel.Structure
{
  /// <summary>
  /// Represents a tendon source geometry defined by two 2D polygons corresponding to XY and XZ projections.
  /// </summary>
  [BriviDexIgnoreClassAttribute]
  internal class TendonSourceGeometry2DPolygons : TendonSourceGeometryBase, ITendonSourceGeometry2DPolygons
  {
    /// <summary>
    /// Source curve from the polygons
    /// </summary>
    [NonSerialized]
    private IPolyLine3D sourceCurve;
    /// <summary>
    /// Geometry defining the XY 2D polygon
    /// </summary>
    private ITendonSourceGeometryPolygon polygonXY;
    /// <summary>
    /// Geometry defining the XZ 2D polygon
    /// </summary>
    private ITendonSourceGeometryPolygon polygonXZ;
    /// <summary>
    /// Is XY coordinates locked?
    /// </summary>
    int lockedXY;
    /// <summary>
    /// ls XZ coordinates locked?
    /// </summary>
    int lockedXZ;
    /// <summary>
    /// Primary geometry
    /// </summary>
    Projection2D primaryGeometry;
    /// <summary>
    /// Creates an empty tendon source geometry.
    /// </summary>
    public TendonSourceGeometry2DPolygons()
      : base()
    {
      // XY is the default primary projection; edits to the primary projection reset the other one.
      primaryGeometry = Projection2D.XY;
      Initializing();
    }

    #region ITendonSourceGeometry 1DPolylines Members
    /// <summary>
    /// Gets the XY area polygon geometry.
    /// </summary>
    public ITendonSourceGeometryPolygon PolygonXY
    {
      get
      {
        return polygonXY;
      }
    }

    /// <summary>
    /// Gets the XZ area polygon geometry
    /// </summary>
    public ITendonSourceGeometryPolygon PolygonXZ
    {
      get
      {
        return polygonXZ;
      }
    }
    /// <summary>
    /// Gets the source curve constructed from the polygons.
    /// </summary>
    public IPolyLine3D SourceCurve
    {
      get
      {
        GenerateSourceCurve();
        return sourceCurve;
      }
    }
    /// <summary>
    /// Gets the XY 2D curve.
    /// </summary>
    public IPolyLine2D CurveXY
    {
      get
      {
        // Both polygons are always created in Initializing, so these accessors do not return null
        // because of a missing polygon.
        return polygonXY.Curve;
      }
    }

    /// <summary>
    /// Gets the XZ 2D curve.
    /// </summary>
    public IPolyLine2D CurveXZ
    {
      get
      {
        return polygonXZ.Curve;
      }
    }
    /// <summary>
    /// Gets a value indicating whether the XY projection is valid.
    /// </summary>
    public bool IsValidXY
    {
      get
      {
        return polygonXY.IsValid;
      }
    }
    /// <summary>
    /// Gets a value indicating whether the XZ projection is valid.
    /// </summary>
    public bool IsValidXZ
    {
      get
      {
        return polygonXZ.IsValid;
      }
    }
    /// <summary>
    /// Gets a value indicating whether both projections are valid.
    /// </summary>
    public bool IsValid
    {
      get
      {
        // The source curve can only be relied on when both projections are valid.
        return IsValidXY && IsValidXZ;
      }
    }

    /// <summary>
    /// Gets a point along the tendon at the specified normalized position.
    /// </summary>
    /// <param name="position">Normalized position 0..1.</param>
    /// <returns>Point at the position.</returns>
    public IPoint3D GetPointOnPosition(double position)
    {
      return GetPointOnPositionBase(position, CurveXY, CurveXZ);
    }
    /// <summary>
    /// Gets or sets a value indicating whether XY coordinates are locked for editing.
    /// </summary>
    public int LockedXY
    {
      get
      {
        return lockedXY;
      }
      set
      {
        if (value != lockedXY)
        {
          // Lock flags only mark the object as modified; they neither clear the curve nor raise a
          // property notification.
          this.lockedXY = value;
          Modify();
        }
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether XZ coordinates are locked for editing.
    /// </summary>
    public int LockedXZ
    {
      get
      {
        return lockedXZ;
      }
      set
      {
        if (value != lockedXZ)
        {
          this.lockedXZ = value;
          Modify();
        }
      }
    }

    /// <summary>
    /// Gets or sets which 2D projection plane is used as the primary geometry source.
    /// </summary>
    public Projection2D PrimaryGeometry
    {
      get
      {
        return primaryGeometry;
      }
      set
      {
        if (value != primaryGeometry)
        {
          primaryGeometry = value;
          // == Do update resolve
          Reset();
          Modify();
          NotifyPropertyChanged("PrimaryGeometry");
        }
      }
    }


    /// <summary>
    /// Updates polygon geometry from a collection of 3D points using the specified default vertical distance type.
    /// </summary>
    /// <param name="polygon">Polygon points.</param>
    /// <param name="defaultVerticalDistanceFrom">How vertical distance is interpreted for new vertices.</param>
    /// <returns>True when both polygons are updated.</returns>
    public bool CreateFromPolygon(IList<GALVENO.Geometry3D.IPoint3D> polygon, VerticalDistanceFrom defaultVerticalDistanceFrom)
    {
      //// Convert 3D polygon to 2D polygons
      IPolygon2D polygonXY = new Polygon2D(polygon.Count);
      // The 3D points are split into a plan view (X,Y) and an elevation view (X,Z) with the same
      // point count and order.
      IPolygon2D polygonXZ = new Polygon2D(polygon.Count);

      // Each 3D point becomes one vertex in each projection, so the vertices of both polygons
      // correspond by index.
      foreach (GALVENO.Geometry3D.IPoint3D p in polygon)
      {
        ((ICollection<System.Windows.Point>)polygonXY).Add(new System.Windows.Point(p.X, p.Y));
        ((ICollection<System.Windows.Point>)polygonXZ).Add(new System.Windows.Point(p.X, p.Z));
      }

      ////// == Load data
      return this.polygonXY.CreateFromPolygon(polygonXY, defaultVerticalDistanceFrom) && this.polygonXZ.CreateFromPolygon(polygonXZ, defaultVerticalDistanceFrom);
    }
    #endregion
    #region ITendonSourceGeometry Members
    /// <summary>
    /// Copies this source geometry data to the specified source geometry using the supplied reference geometry.
    /// </summary>
    /// <param name="to">Target tendon source geometry; null results in no action.</param>
    /// <param name="referenceGeometry">Reference geometry used during the copy.</param>
    public void CopyTo(ITendonSourceGeometry to, ITendonReferenceGeometry referenceGeometry)
    {
      //// == Is this object?
      if (to == null)
      {
        return;
      }
      //// == Is TendonSourceGeometry2DPolygons?
      TendonSourceGeometry2DPolygons source = to as TendonSourceGeometry2DPolygons;
      if (source == null)
      {
        return;
      }
      // The polygon data is copied into the target's own polygons, so the target keeps its own
      // instances and their handlers.
      polygonXY.CopyTo(source.polygonXY);
      polygonXZ.CopyTo(source.polygonXZ);
      // == Update planes by new reference geometry
      source.polygonXY.ReferenceGeometry = referenceGeometry;
      source.polygonXZ.ReferenceGeometry = referenceGeometry;
      // == Update content
      source.lockedXY = lockedXY;
      source.lockedXZ = lockedXZ;
      source.primaryGeometry = primaryGeometry;
      // Fields are written directly, so no events fire; Reset clears the target's cache and
      // recalculates its polygons.
      source.Reset();
    }

    #endregion
    #region IObjectSerializable Members
    /// <summary>
    /// Called after deserialization to rebuild non-serialized data and reattach event handlers.
    /// </summary>
    public override void OnLoad()
    {
      base.OnLoad();
      Initializing();
    }
    #endregion
    #region Private Methods
    /// <summary>
    /// Initializes polygons and event handlers.
    /// </summary>
    private void Initializing()
    {
      sourceCurve = null;
      // Polygons are created on first use or reused after loading; in both cases the handler and
      // back-reference are attached again because neither is serialized.
      if (polygonXY == null)
      {
        polygonXY = new TendonSourceGeometryPolygon(Projection2D.XY);
      }
      ObservableItemsTools.AttachObservedValue(polygonXY, OnPropertyChanged);
      // == Set SourceGeometry2DPolygons
      (polygonXY as TendonSourceGeometryPolygon).SourceGeometry2DPolygons = this;

      if (polygonXZ == null)
      {
        polygonXZ = new TendonSourceGeometryPolygon(Projection2D.XZ);
      }
      ObservableItemsTools.AttachObservedValue(polygonXZ, OnPropertyChanged);
      // == Set SourceGeometry2DPolygons
      (polygonXZ as TendonSourceGeometryPolygon).SourceGeometry2DPolygons = this;
    }
    /// <summary>
    /// Handles property changes from child polygon geometries.
    /// </summary>
    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      //// == Is it ITendonTendonSourceGeometryPolygon
      if (sender is ITendonSourceGeometryPolygon)
      {
        // Equals tells which projection changed; a sender that is neither owned polygon is
        // ignored.
        bool doModify = false;
        //// == Reset curve geometry
        if (sender.Equals(polygonXY))
        {
          sourceCurve = null;
          if (primaryGeometry == Projection2D.XY)
          {
            // An edit to the primary XY projection forces the dependent XZ polygon to recalculate.
            ResetXZ();
          }
          doModify = true;
        }
        else if (sender.Equals(polygonXZ))
        {
          sourceCurve = null;
          if (primaryGeometry == Projection2D.XZ)
          {
            // In the same way, when XZ is primary, an edit to it makes XY recalculate.
            ResetXY();
          }
          doModify = true;
        }
        if (doModify)
        {
          Modify();
          NotifyPropertyChanged(e.PropertyName);
        }
      }
    }
    /// <summary>
    /// Resets cached curves and polygon calculations.
    /// </summary>
    private void Reset()
    {
      sourceCurve = null;
      ResetXY();
      ResetXZ();
    }

    /// <summary>
    /// Resets XY polygon calculations.
    /// </summary>
    private void ResetXY()
    {
      polygonXY.Reset();
    }
    /// <summary>
    /// Resets XZ polygon calculations.
    /// </summary>
    private void ResetXZ()
    {
      //// Curve Calculation
      polygonXZ.Reset();
    }
    /// <summary>
    /// Builds the merged source curve from XY and XZ projections.
    /// </summary>
    private void GenerateSourceCurve()
    {
      //// Caching of the curve
      if (sourceCurve != null)
      {
        return;
      }

      // Merged from the two 2D curves using the same 5-degree (0.0873 rad) step as the curve-based
      // source geometry.
      sourceCurve = TendonGeometryOperation.Merge2DProjection(CurveXY, CurveXZ, 0.08726646259971647);
    }
    #endregion
  }
}
