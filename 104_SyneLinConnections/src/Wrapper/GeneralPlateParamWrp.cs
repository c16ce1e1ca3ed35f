using GALVENO.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.GeometricItems;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using Point3D = System.Windows.Media.Media3D.Point3D;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// Defines the <see cref="GeneralPlateParamWrp" />
	/// </summary>
	public class GeneralPlateParamWrp : ConnectionParamWrapper<GeneralPlateData>, IGeneralPlateParam, IConnectionPartData
	{
		/// <summary>
		/// Defines the locMember
		/// </summary>
		private IConnectedBeam locMember;

		/// <summary>
		/// Defines the locPlate
		/// </summary>
		private IConnectionPart locPlate;

		/// <summary>
		/// Defines the weld
		/// </summary>
		private IWeldDataParam weld;

		/// <summary>
		/// Initializes a new instance of the <see cref="GeneralPlateParamWrp"/> class.
		/// </summary>
		/// <param name="engine">The engine<see cref="IConnectionScriptEngine"/></param>
		/// <param name="data">The data<see cref="GeneralPlateData"/></param>
		public GeneralPlateParamWrp(IConnectionScriptEngine engine, GeneralPlateData data) : base(engine, data)
		{
			// A wrapper exists only when the data carries weld settings; otherwise Weld stays null
			// for the life of this object, and weld data attached to the underlying data later is
			// never wrapped.
			if (data.WeldData != null)
			{
				// The weld wrapper is built from the same engine, so scripts reading Weld act on
				// the weld data held by this plate's data object.
				this.weld = new WeldDataWrp(engine, data.WeldData);
			}
			// Registering runs last, after the optional weld wrapper is built, so the engine only
			// ever receives a fully initialized wrapper.
			engine.AddParamWrap(this);
		}

		/// <summary>
		/// Gets or sets the Thickness
		/// </summary>
		public double Thickness
		{
			// Most properties pass straight through to the data object with no checking here, so
			// any range or validity rules are those of the data setters.
			get { return this.Data.Thickness; }
			set { this.Data.Thickness = value; }
		}

		/// <summary>
		/// Gets or sets the PlateMaterialName
		/// </summary>
		public string PlateMaterialName
		{
			get { return this.Data.PlateMaterialName; }
			set { this.Data.PlateMaterialName = value; }
		}

		/// <summary>
		/// Gets or sets the ShapeData
		/// </summary>
		public IList<PlateEditorData> ShapeData
		{
			get { return this.Data.ShapeData; }
			set { this.Data.ShapeData = value; }
		}

		/// <summary>
		/// Gets or sets the OperationId
		/// </summary>
		public int OperationId
		{
			get { return this.Data.OperationId; }
			set { this.Data.OperationId = value; }
		}

		/// <summary>
		/// Gets or sets the Name
		/// </summary>
		public string Name
		{
			get { return this.Data.Name; }
			set { this.Data.Name = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsActive
		/// </summary>
		public bool IsActive
		{
			get { return this.Data.IsActive; }
			set { this.Data.IsActive = value; }
		}

		/// <summary>
		/// Gets or sets the Shape
		/// </summary>
		public PlateShapeCode Shape
		{
			get { return this.Data.Shape; }
			set { this.Data.Shape = value; }
		}

		/// <summary>
		/// Gets or sets the ShapeParam1
		/// </summary>
		public double ShapeParam1
		{
			get { return this.Data.ShapeParam1; }
			set { this.Data.ShapeParam1 = value; }
		}

		/// <summary>
		/// Gets or sets the ShapeParam2
		/// </summary>
		public double ShapeParam2
		{
			get { return this.Data.ShapeParam2; }
			set { this.Data.ShapeParam2 = value; }
		}

		/// <summary>
		/// Gets or sets the ShapeParam3
		/// </summary>
		public double ShapeParam3
		{
			get { return this.Data.ShapeParam3; }
			set { this.Data.ShapeParam3 = value; }
		}

		/// <summary>
		/// Gets or sets the ShapeParam4
		/// </summary>
		public double ShapeParam4
		{
			get { return this.Data.ShapeParam4; }
			set { this.Data.ShapeParam4 = value; }
		}

		/// <summary>
		/// Gets or sets the CustomGeometry
		/// </summary>
		public Region CustomGeometry
		{
			get { return this.Data.CustomGeometry; }
			set { this.Data.CustomGeometry = value; }
		}

		/// <summary>
		/// Gets or sets the CoordSystem
		/// </summary>
		public IEnumerable<double> CoordSystem
		{
			// The coordinate system is exchanged as a flat sequence of numbers rather than a
			// structured type; its length and ordering are whatever the data object expects.
			get { return this.Data.CoordSystem; }
			set { this.Data.CoordSystem = value; }
		}

		/// <summary>
		/// Gets or sets the LocRelatedTo
		/// </summary>
		public PlateRelatedTo LocRelatedTo
		{
			get { return this.Data.LocRelatedTo; }
			set { this.Data.LocRelatedTo = value; }
		}

		/// <summary>
		/// Gets or sets the LocJointPoint
		/// </summary>
		public Point3D LocJointPoint
		{
			get { return this.Data.LocJointPoint; }
			set { this.Data.LocJointPoint = value; }
		}

		/// <summary>
		/// Gets or sets the LocJointRotation
		/// </summary>
		public Point3D LocJointRotation
		{
			get { return this.Data.LocJointRotation; }
			set { this.Data.LocJointRotation = value; }
		}

		/// <summary>
		/// Gets the LocMember
		/// </summary>
		public IConnectedBeam LocMember
		{
			get
			{
				if (this.locMember == null)
				{
					// The member reference is evaluated by the engine on first read and cached; a
					// later change to the underlying data is not seen here once a non-null result
					// is stored. A null result is not cached, so each read retries the evaluation.
					this.locMember = EvaluateValue<IConnectedBeam>(this.Data.LocMember);
				}

				return this.locMember;
			}
		}

		/// <summary>
		/// Gets the LocPlate
		/// </summary>
		public IConnectionPart LocPlate
		{
			get
			{
				if (this.locPlate == null)
				{
					// Same lazy rule as LocMember: the evaluated plate is cached after the first
					// non-null result and re-evaluated on every read while it stays null.
					this.locPlate = EvaluateValue<IConnectionPart>(this.Data.LocPlate);
				}

				return this.locPlate;
			}
		}

		/// <summary>
		/// Gets or sets the LocType
		/// </summary>
		public ConnectionPartType LocType
		{
			get { return this.Data.LocType; }
			set { this.Data.LocType = value; }
		}

		/// <summary>
		/// Gets or sets the LocLocation
		/// </summary>
		public PositionCode LocLocation
		{
			get { return this.Data.LocLocation; }
			set { this.Data.LocLocation = value; }
		}

		/// <summary>
		/// Gets or sets the LocXposition
		/// </summary>
		public double LocXposition
		{
			get { return this.Data.LocXposition; }
			set { this.Data.LocXposition = value; }
		}

		/// <summary>
		/// Gets or sets the LocYposition
		/// </summary>
		public double LocYposition
		{
			get { return this.Data.LocYposition; }
			set { this.Data.LocYposition = value; }
		}

		/// <summary>
		/// Gets or sets the LocPitch
		/// </summary>
		public double LocPitch
		{
			get { return this.Data.LocPitch; }
			set { this.Data.LocPitch = value; }
		}

		/// <summary>
		/// Gets or sets the LocRotation
		/// </summary>
		public double LocRotation
		{
			get { return this.Data.LocRotation; }
			set { this.Data.LocRotation = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether LocIsWelded
		/// </summary>
		public bool LocIsWelded
		{
			get { return this.Data.LocIsWelded; }
			set { this.Data.LocIsWelded = value; }
		}

		/// <summary>
		/// Gets or sets the PlateEdgeInx
		/// </summary>
		public int PlateEdgeInx
		{
			get { return this.Data.PlateEdgeInx; }
			set { this.Data.PlateEdgeInx = value; }
		}

		/// <summary>
		/// Gets the Weld
		/// </summary>
		public IWeldDataParam Weld
		{
			// Read-only; a script can edit the weld through this wrapper but cannot replace or add
			// one, and it is null when the plate had no weld data at construction.
			get { return this.weld; }
		}

		/// <summary>
		/// Gets or sets the OriginalModelId
		/// </summary>
		public string OriginalModelId
		{
			get { return this.Data.OriginalModelId; }
			set { this.Data.OriginalModelId = value; }
		}
	}
}
