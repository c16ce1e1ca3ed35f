/*
 * Exposes a cut command's parameters through ICutCommandParam, on top of the CutCommandData held
 * by the base wrapper. The plain settings read and write through GetValue and SetValue under
 * string keys that match the property names. The cutting plane and the cut object are read-only.
 * Each is fetched through EvaluateValue on first read and then kept in a field.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;


namespace SyneLin.Connections.Wrapper
{
	public class CutCommandParamWrp : ConnectionParamWrapper<CutCommandData>, ICutCommandParam
	{

		private Plane3D _plane;
		private IConnectionPart _part;

		public CutCommandParamWrp(IConnectionScriptEngine engine, CutCommandData data) : base(engine, data)
		{
			Init();
		}
		#region Interface implementation
		public int OperationId
		{
			get
			{
				return GetValue<int>("OperationId");
			}
			set
			{
				SetValue<int>("OperationId", value);
			}
		}

		public string Name
		{
			get
			{
				return GetValue<string>("Name");
			}
			set
			{
				SetValue<string>("Name", value);
			}
		}

		public bool IsActive
		{
			get
			{
				return GetValue<bool>("IsActive");
			}
			set
			{
				SetValue<bool>("IsActive", value);
			}
		}

		public Plane3D CuttingPlane
		{
			get
			{
				// A null result is not stored, so the evaluation runs again on the next read.
				// Nothing in this class clears a stored plane, so later changes to the data behind
				// it are not picked up.
				if (_plane is null) {
					_plane = EvaluateValue<Plane3D>("CuttingPlane");
				}

				return _plane;
			}
		}

		public IConnectionPart Object
		{
			get
			{
				// Follows the same rule as CuttingPlane: EvaluateValue runs only while the field
				// is still null.
				if (_part is null) {
					_part = EvaluateValue<IConnectionPart>("Object");
				}

				return _part;
			}
		}

		public double Offset
		{
			get
			{
				return GetValue<double>("Offset");
			}
			set
			{
				SetValue<double>("Offset", value);
			}
		}

		public bool IsWeld
		{
			get
			{
				return GetValue<bool>("IsWeld");
			}
			set
			{
				SetValue<bool>("IsWeld", value);
			}
		}

		public bool ExtendToPlane
		{
			get
			{
				return GetValue<bool>("ExtendToPlane");
			}
			set
			{
				SetValue<bool>("ExtendToPlane", value);
			}
		}

		public CutOrientation Orientation
		{
			get
			{
				return GetValue<CutOrientation>("Orientation");
			}
			set
			{
				SetValue<CutOrientation>("Orientation", value);
			}
		}

		#endregion

	}
}
