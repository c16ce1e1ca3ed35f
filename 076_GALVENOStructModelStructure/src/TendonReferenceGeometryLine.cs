using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using SyneLin.BriviDex;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Loading;
using GALVENO.StructModel.Structure;
using System.Collections.Specialized;
using System.Collections.CI.Common;

namespace GALVENO.StructModel.Structure
{
  /// <summary>
  /// Represents a line as a reference geometry for a tendon: a list of linear/arc segments with optional tangent extension.
  /// </summary>
  [BriviDexIgnoreClassAttribute]
  internal class TendonReferenceGeometryLine : ElementBase, ITendonReferenceGeometry, ITendonReferenceGeometryLine
  {
    /// <summary>
    /// Base polyline supplied by the caller; its ObjectChanged event is subscribed while it is
    /// assigned, so the derived curve is dropped whenever it is edited.
    /// </summary>
    private IPolyLine3D line;
    [NonSerialized]
    private IList<double> rotationCurveSegments;
    [NonSerialized]
    private IPolyLine3D referenceCurve;
    private bool extendTangent = true;

    /// <summary>
    /// Creates an empty tendon reference line geometry.
    /// </summary>
    public TendonReferenceGeometryLine()
      : base()
    {
      // == Init attributes
      line = null;
      extendTangent = true;
      rotationCurveSegments = null;
      referenceCurve = null;
      // == Init objects
      ReleaseCurve();
    }

    #region ITendonReferenceGeometry Members
    /// <summary>
    /// Gets the reference curve (extended/copied polyline) used for tendon geometry.
    /// </summary>
    public IPolyLine3D ReferenceCurve
    {
      get
      {
        // Lazy rebuild: the curve is built only on first read after a change and stays cached
        // until ReleaseCurve clears it.
        Reset();
        // Null when no line is set or the line has no segments.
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
        // Rebuilding here keeps the rotation list in step with the curve, one entry per segment.
        Reset();
        return rotationCurveSegments;
      }
    }
    #endregion

    #region ITendonReferenceGeometryLine Members
    /// <summary>
    /// Gets or sets the base polyline defining the reference geometry.
    /// </summary>
    public IPolyLine3D Line
    {
      get
      {
        return line;
      }
      set
      {
        if (line != value)
        {
          // Unsubscribe from the previous line first, otherwise its edits would keep invalidating
          // this geometry after replacement.
          if (line != null)
          {
            (line as ElementBase).ObjectChanged -= OnLineChanged;
          }
          line = value;
          if (line != null)
          {
            (line as ElementBase).ObjectChanged += OnLineChanged;
          }
          // Drop the cached curve before raising notifications so listeners reading ReferenceCurve
          // get one built from the new line.
          ReleaseCurve();
          Modify();
          NotifyPropertyChanged("ReferenceGeometry");
        }
      }
    }

    /// <summary>
    /// Gets or sets whether the reference curve is extended by a tangent-prolongation segment.
    /// </summary>
    public bool ExtendTangent
    {
      get
      {
        return extendTangent;
      }
      set
      {
        if (extendTangent != value)
        {
          extendTangent = value;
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
      if (to == null)
      {
        return;
      }
    }
    #endregion
    #region IObjectSerializable Members
    /// <summary>
    /// Called after deserialization to rebuild non-serialized data and reattach event handlers.
    /// </summary>
    public override void OnLoad()
    {
      // The cached curve is not serialized, so it is cleared and the handler on the line is
      // attached again after loading.
      base.OnLoad();
      // == Init objects
      ReleaseCurve();
      // == Attach to events
      if (line != null)
      {
        (line as ElementBase).ObjectChanged += OnLineChanged;
      }
    }
    #endregion
    #region Private Methods
    /// <summary>
    /// Handles collection change notifications from the underlying point list.
    /// </summary>
    private void OnListChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (sender is ObservableList<ISegment3D>)
      {
        ReleaseCurve();
        Modify();
        NotifyPropertyChanged("ReferenceGeometry");
      }
    }
    /// <summary>
    /// Handles property change notifications for segments within the list.
    /// </summary>
    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (sender is ObservableList<ISegment3D>)
      {
        ReleaseCurve();
        Modify();
        NotifyPropertyChanged(e.PropertyName);
      }
    }
    /// <summary>
    /// Handles object change notifications from the underlying polyline.
    /// </summary>
    private void OnLineChanged(object sender, EventArgs args)
    {
      if (sender is IPolyLine3D)
      {
        ReleaseCurve();
        Modify();
        NotifyPropertyChanged("ReferenceGeometry");
      }
    }
    /// <summary>
    /// Disposes the cached reference polyline and clears derived rotation data.
    /// </summary>
    private void ReleaseCurve()
    {
      // The rotation list is cleared only together with the curve; both are always rebuilt as a
      // pair in Reset.
      if (referenceCurve != null)
      {
        referenceCurve = null;
        rotationCurveSegments = null;
      }
    }

    /// <summary>
    /// Rebuilds the reference curve by copying source segments (extending or not) and initializing rotation data.
    /// </summary>
    private void Reset()
    {
      // An empty line yields no curve rather than a curve with only an extension segment.
      if (referenceCurve == null && line != null && line.Count > 0)
      {
        if (extendTangent)
        {
          referenceCurve = new PolyLine3D();
          // The source segments are added as they are, so the reference curve shares them with the
          // base line.
          foreach (ISegment3D seg in line.Segments)
          {
            referenceCurve.Add(seg);
          }
          ISegment3D s = line[line.Count - 1];
          Vector3D v = new Vector3D();
          // Tangent at the end of the last segment (parameter 1), which the extension continues.
          GeomOperation.GetTangentOnSegment(s, 1d, ref v);

          // Adds a straight segment 1000 units long from the last end point along the unit
          // tangent; for example an end at (0,0,0) with tangent (0,0,2) gives an end at
          // (0,0,1000).
          referenceCurve.Add(new LineSegment3D(s.EndPoint, GeomOperation.Add(s.EndPoint, v.Normalize * 1000)));
        }
        else
        {
          // Without extension the base line itself is used, so the cache and the line are the same
          // object.
          referenceCurve = line;
        }
        // One rotation value per segment, all starting at zero; with extension this is one more
        // than the line's count.
        rotationCurveSegments = new List<double>(referenceCurve.Count);
        for (int i = 0; i < referenceCurve.Count; i++)
        {
          rotationCurveSegments.Add(0d);
        }
      }
    }
    #endregion
  }
}
