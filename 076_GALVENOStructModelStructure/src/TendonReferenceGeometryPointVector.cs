using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using SyneLin.BriviDex;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Loading;

namespace GALVENO.StructModel.Structure
{
  /// <summary>
  /// Represents a tendon reference geometry defined by a single point and a direction vector.
  /// </summary>
  [BriviDexIgnoreClassAttribute]
  public class TendonReferenceGeometryPointVector : ElementBase, ITendonReferenceGeometryPointVector
  {
    /// <summary>
    /// The point is observed, so changes to its coordinates invalidate the cached curve.
    /// </summary>
    private IPoint3D point;
    private Vector3D vector;
    [NonSerialized]
    private IPolyLine3D referenceCurve;
    [NonSerialized]
    IList<double> rotationCurveSegments;
    /// <summary>
    /// Creates a default tendon reference geometry with zero direction vector.
    /// </summary>
    public TendonReferenceGeometryPointVector()
      : base()
    {
      // == Init Objects
      ReleaseCurve();
    }

    #region ITendonReferenceGeometry Members

    /// <summary>
    /// Gets the reference curve derived from the point and direction vector.
    /// </summary>
    public IPolyLine3D ReferenceCurve
    {
      get
      {
        Reset();
        return referenceCurve;
      }
    }

    /// <summary>
    /// Gets the rotation angle values per reference curve segment.
    /// </summary>
    public IList<double> RotationCurveSegments
    {
      get
      {
        Reset();
        return rotationCurveSegments;
      }
    }
    #endregion
    #region ITendonReferenceGeometryPointVector Members
    /// <summary>
    /// Gets or sets the starting point of the reference geometry.
    /// </summary>
    public IPoint3D Point
    {
      get
      {
        return point;
      }
      set
      {
        if (point != value)
        {
          // Moves the change handler from the old point to the new one while assigning.
          ObservableItemsTools.SetNewObservedValue(value, ref point, OnPropertyChanged);
          ReleaseCurve();
          Modify();
          NotifyPropertyChanged("ReferenceGeometry");
        }
      }
    }

    /// <summary>
    /// Gets or sets the direction vector used to construct the reference curve.
    /// </summary>
    public Vector3D Vector
    {
      get
      {
        return vector;
      }
      set
      {
        // Changes smaller than 0.0001 are ignored, so tiny numeric differences do not trigger a
        // rebuild or notifications.
        if (!GeomOperation.IsEqual(vector, value, 0.0001))
        {
          vector = value;
          ReleaseCurve();
          Modify();
          NotifyPropertyChanged("ReferenceGeometry");
        }
      }
    }
    #endregion
    #region ITendonReferenceGeometry Members
    /// <summary>
    /// Copies this reference geometry data to the specified geometry.
    /// </summary>
    /// <param name="to">Target tendon reference geometry; null results in no action.</param>
    public void CopyTo(ITendonReferenceGeometry to)
    {
      //// == IS this object?
      if (to == null)
      {
        return;
      }
      //// == Is TendonReferenceGeometryPointVector?
      if (!(to is TendonReferenceGeometryPointVector))
      {
        return;
      }
      (to as TendonReferenceGeometryPointVector).Point = (point as ICloneable).Clone() as IPoint3D;
      (to as TendonReferenceGeometryPointVector).vector = vector;
    }
    #endregion
    #region IObjectSerializable Members
    /// <summary>
    /// Called after deserialization to rebuild non-serialized data and reattach event handlers.
    /// </summary>
    public override void OnLoad()
    {
      base.OnLoad();
      // == Init objects
      ReleaseCurve();

      // Older or incomplete data may carry no point; the origin is substituted so the point can be
      // observed and the curve built.
      if (point == null)
      {
        point = new Point3D(0d, 0d, 0d);
      }
      ObservableItemsTools.AttachObservedValue(point, OnPropertyChanged);
    }
    #endregion
    #region Private Methods

    /// <summary>
    /// Handles property change notifications from the start point.
    /// </summary>
    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      //// == Is it IPoint3D?
      if (sender is IPoint3D)
      {
        ReleaseCurve();
        Modify();
        NotifyPropertyChanged(e.PropertyName);
      }
    }
    /// <summary>
    /// Disposes cached reference curve and rotation data.
    /// </summary>
    private void ReleaseCurve()
    {
      if (referenceCurve != null)
      {
        // The segments are copied before Clear so they can still be reached after the curve is
        // emptied.
        List<ISegment3D> segments = new List<ISegment3D>(referenceCurve.Segments);
        referenceCurve.Clear();
        for (int i = 0; i < segments.Count - 1; i++)
        {
          segments[i] = null;
        }
        segments = null;
        referenceCurve = null;
        rotationCurveSegments = null;
      }
    }

    /// <summary>
    /// Recomputes the reference polyline and rotation data if not already cached.
    /// </summary>
    private void Reset()
    {
      if (referenceCurve == null)
      {
        // Without a point the curve stays null and Reset runs again on the next read.
        if (point != null)
        {
          referenceCurve = new PolyLine3D();
          // A single segment 1000 units long from the point along the normalized vector; a zero
          // vector gives no usable direction.
          ISegment3D segLine = new LineSegment3D(point, GeomOperation.Add(point, vector.Normalize * 1000));
          referenceCurve.Add(segLine);
          // One segment, so one rotation value.
          rotationCurveSegments = new List<double>() { 0d };
        }
      }
    }
    #endregion
  }
}
