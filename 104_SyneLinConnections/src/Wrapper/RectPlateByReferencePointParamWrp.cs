/*
 * Exposes the parameters of a rectangular plate placed by a reference point through
 * IRectPlateByReferencePointParam and IConnectionPartData, backed by RectPlateByReferencePointData
 * in the base wrapper. Most settings read and write through GetValue and SetValue under string
 * keys. The reference plane and the cutting planes are read-only. They are evaluated on first
 * access and then kept in fields for later reads.
 */
using PlateEditor = SyneLin.Connections.Data.PlateEditor;
using GALVENO.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System.Collections.Generic;


namespace SyneLin.Connections.Wrapper
{
	public class RectPlateByReferencePointParamWrp : ConnectionParamWrapper<RectPlateByReferencePointData>, IRectPlateByReferencePointParam, IConnectionPartData
	{
		private Plane3D _plane;
		/// <summary>
		/// Holds the CuttingPlanes result once it has been evaluated.
		/// </summary>
		private IEnumerable<Plane3D> _cuttingPlanes;
		/// <summary>
		/// Init is called only after the base constructor has run, so the engine and data passed to
		/// it are in place first.
		/// </summary>
		public RectPlateByReferencePointParamWrp(IConnectionScriptEngine engine, RectPlateByReferencePointData data) : base(engine, data)
		{
			Init();
		}

		#region Interface implementation
		public double Thickness
		{
			get
			{
				return GetValue<double>("Thickness");
			}
			set
			{
				SetValue<double>("Thickness", value);
			}
		}

		public string PlateMaterialName
		{
			get
			{
				// The storage key is "PlateMaterial", not the property name, so the getter and the
				// setter must both keep using this key.
				return GetValue<string>("PlateMaterial");
			}
			set
			{
				SetValue<string>("PlateMaterial", value);
			}
		}

		public IList<PlateEditor.PlateEditorData> ShapeData
		{
			get
			{
				return GetValue<IList<PlateEditor.PlateEditorData>>("ShapeData");
			}
			set
			{
				SetValue<IList<PlateEditor.PlateEditorData>>("ShapeData", value);
			}
		}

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

		public double Width
		{
			get
			{
				return GetValue<double>("Width");
			}
			set
			{
				SetValue<double>("Width", value);
			}
		}

		public double Height
		{
			get
			{
				return GetValue<double>("Height");
			}
			set
			{
				SetValue<double>("Height", value);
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

		public ReferencePointByPlanes ReferencePoint
		{
			get
			{
				return GetValue<ReferencePointByPlanes>("ReferencePoint");
			}
			set
			{
				SetValue<ReferencePointByPlanes>("ReferencePoint", value);
			}
		}

		public Plane3D ReferencePlane
		{
			get
			{
				// A null result leaves the field empty, so the next read evaluates the plane
				// again.
				if (_plane is null) {
					_plane = EvaluateValue<Plane3D>("ReferencePlane");
				}

				return _plane;
			}
		}

		public PlatePlaneType PlaneOnPlate
		{
			get
			{
				return GetValue<PlatePlaneType>("PlaneOnPlate");
			}
			set
			{
				SetValue<PlatePlaneType>("PlaneOnPlate", value);
			}
		}

		public IEnumerable<Plane3D> CuttingPlanes
		{
			get
			{
				// The sequence is kept as EvaluateList returns it. A null result is evaluated
				// again on every read. A non-null one is reused, even when it is empty, and
				// nothing in this class resets it.
				if (_cuttingPlanes is null) {
					_cuttingPlanes = EvaluateList<Plane3D>("CuttingPlanes");
				}

				return _cuttingPlanes;
			}
		}

		public double CuttingPlaneOffset
		{
			get
			{
				return GetValue<double>("CuttingPlaneOffset");
			}
			set
			{
				SetValue<double>("CuttingPlaneOffset", value);
			}
		}

		public ConnectionPartType PartType
		{
			get
			{
				return GetValue<ConnectionPartType>("PartType");
			}
			set
			{
				SetValue<ConnectionPartType>("PartType", value);
			}
		}

		#endregion

	}
}
