using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon source geometry given by its 3D curve in the local system of the reference curve
	/// (x along it); the plan and the elevation are the curve's views.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class TendonSourceGeometryCurve : TendonSourceGeometryBase, ITendonSourceGeometry
	{
		private IPolyLine3D sourceCurve;

		public IPolyLine3D SourceCurve
		{
			get { return sourceCurve; }
			set
			{
				sourceCurve = value;
				Modify();
				NotifyPropertyChanged("SourceCurve");
			}
		}

		/// <summary>The plan: (x, y) of the curve.</summary>
		public IPolyLine2D CurveXY => sourceCurve == null ? null : GeomOperation.ConvertTo2D(sourceCurve, new Matrix44());

		/// <summary>The elevation: (x, z) of the curve.</summary>
		public IPolyLine2D CurveXZ
		{
			get
			{
				if (sourceCurve == null)
				{
					return null;
				}

				IMatrix44 elevation = new Matrix44();
				elevation.AxisY = new Vector3D(0, 0, 1);
				elevation.AxisZ = new Vector3D(0, -1, 0);
				return GeomOperation.ConvertTo2D(sourceCurve, elevation);
			}
		}

		public bool IsValid => sourceCurve != null && sourceCurve.Count > 0;

		public void CopyTo(ITendonSourceGeometry to, ITendonReferenceGeometry referenceGeometry)
		{
			if (to is TendonSourceGeometryCurve target)
			{
				target.SourceCurve = sourceCurve == null ? null : new PolyLine3D(sourceCurve);
			}
		}

		public IPoint3D GetPointOnPosition(double position)
		{
			return IsValid ? GetPointOnPositionBase(position, CurveXY, CurveXZ) : null;
		}
	}
}
