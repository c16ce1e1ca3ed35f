using System;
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
  /// Represents a tendon source geometry defined by separate 2D curve inputs for XY and XZ projections.
  /// </summary>
  [BriviDexIgnoreClassAttribute]
  internal class TendonSourceGeometry2DCurve : TendonSourceGeometryBase, ITendonSourceGeometry2DCurve
  {
    [NonSerialized]
    private IPolyLine3D sourceCurve;

    /// <summary>
    /// The two projections, plan (XY) and elevation (XZ), are merged into one 3D source curve.
    /// </summary>
    private IFergusonCubicPolycurve2D curveXY;
    private IFergusonCubicPolycurve2D curveXZ;
    /// <summary>
    /// Creates an empty tendon source geometry.
    /// </summary>
    public TendonSourceGeometry2DCurve()
      : base()
    {
      // Attaches change handlers to the input curves and clears the cache; OnLoad runs the same
      // step because the cache is not serialized.
      Initializing();
    }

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

    #region ITendonSourceGeometry 2DCurves Members
    /// <summary>
    /// Gets the source curve constructed from the inputs.
    /// </summary>
    public IPolyLine3D SourceCurve
    {
      get
      {
        // Built lazily and cached until an input curve reports a change.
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
        throw new NotImplementedException("TendonSourceGeometry2DCurve - curve XY");
      }
    }

    /// <summary>
    /// Gets the XZ 2D curve.
    /// </summary>
    public IPolyLine2D CurveXZ
    {
      get
      {
        throw new NotImplementedException("TendonSourceGeometry2DCurve - curve XZ");
      }
    }

    public bool IsValid
    {
      // Reading SourceCurve here builds the curve, so this check costs a full merge on first use.
      get { return curveXY != null && curveXZ != null && SourceCurve != null; }
    }

    #endregion
    #region ITendonSourceGeometry Members
    /// <summary>
    /// Copies this source geometry data using the supplied reference geometry.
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
      //// == Is ITendonSourceGeometry2DCurve?
      if (!(to is ITendonSourceGeometry2DCurve))
      {
        return;
      }
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets a point located along the tendon at the specified relative position.
    /// </summary>
    /// <param name="position">Normalized position along the tendon (0..1).</param>
    /// <returns>Point at the requested position.</returns>
    public IPoint3D GetPointOnPosition(double position)
    {
      return GetPointOnPositionBase(position, CurveXY, CurveXZ);
    }
    #endregion
    #region TendonSourceGeometryPolyline Members
    /// <summary>
    /// Gets or sets the XY input curve used to derive the tendon source geometry.
    /// </summary>
    public IFergusonCubicPolycurve2D InputCurveXY
    {
      get { return curveXY; }
      set
      {
        // The setter clears sourceCurve; change events raised by the curves clear it as well.
        ObservableItemsTools.SetNewObservedValue(value, ref curveXY, OnPropertyChangedHandler);
        sourceCurve = null;
        Modify();
      }
    }

    /// <summary>
    /// Gets or sets the XZ input curve used to derive the tendon source geometry.
    /// </summary>
    public IFergusonCubicPolycurve2D InputCurveXZ
    {
      get { return curveXZ; }
      set
      {
        ObservableItemsTools.SetNewObservedValue(value, ref curveXZ, OnPropertyChangedHandler);
        sourceCurve = null;
        Modify();
      }
    }
    #endregion
    #region Private Methods
    /// <summary>
    /// Initializes curves, geometry and event handlers.
    /// </summary>
    private void Initializing()
    {
      sourceCurve = null;
      if (curveXY == null)
      {
        // A null input keeps the field null while still going through the usual observed-value
        // assignment.
        ObservableItemsTools.SetNewObservedValue((IFergusonCubicPolycurve2D)null, ref curveXY, OnPropertyChangedHandler);
      }
      else
      {
        ObservableItemsTools.AttachObservedValue(curveXY, OnPropertyChangedHandler);
      }

      if (curveXZ == null)
      {
        ObservableItemsTools.SetNewObservedValue((IFergusonCubicPolycurve2D)null, ref curveXZ, OnPropertyChangedHandler);
      }
      else
      {
        ObservableItemsTools.AttachObservedValue(curveXZ, OnPropertyChangedHandler);
      }
    }
    /// <summary>
    /// Handles property changes from the source curves.
    /// </summary>
    private void OnPropertyChangedHandler(object sender, PropertyChangedEventArgs arg)
    {
      // Only notifications from curve objects invalidate the cache.
      if (sender is FergusonCubicPolycurve2D)
      {
        sourceCurve = null;
        // == Changed content
        Modify();
        NotifyPropertyChanged(arg.PropertyName);
      }
    }

    /// <summary>
    /// Builds the merged source curve from XY and XZ projections.
    /// </summary>
    private void GenerateSourceCurve()
    {
      if (sourceCurve != null)
      {
        return;
      }

      // 0.08726646259971647 rad is 5 degrees; it is the angle step used when the curves are turned
      // into polylines and again in the merge.
      IPolyLine3D planeXY = GeomOperation.ConvertTo3D(InputCurveXY.ConvertToPolyLine(0.08726646259971647));
      IPolyLine3D planeXZ = GeomOperation.ConvertTo3D(InputCurveXZ.ConvertToPolyLine(0.08726646259971647));

      // Both inputs are used without null checks, so both curves must be set before SourceCurve is
      // read.
      sourceCurve = TendonGeometryOperation.MergeProjection(planeXY, planeXZ, 0.08726646259971647);
    }
    #endregion
  }
}
