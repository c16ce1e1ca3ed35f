using System;
using System.Collections.Generic;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// Anchoring wrapper for parameters
	/// </summary>
	public class AnchoringParamWrp : ConnectionParamWrapper<AnchoringData>, IAnchoring
	{
		#region Constructors
		/// <summary>
		/// AnchoringParamWrp constructor
		/// </summary>
		/// <param name="engine"></param>
		/// <param name="data"></param>
		public AnchoringParamWrp(IConnectionScriptEngine engine, AnchoringData data) : base(engine, data)
		{
			// Init runs after the base constructor has stored the engine and data, so any
			// initialization may rely on both.
			Init();
		}
		#endregion

		#region Properties OnGet+Set
		/// <summary>
		/// Return the element ID
		/// </summary>
		public int OperationId
		{
			get
			{
				// The stored id is cast to int on read, so scripts always see an integer id.
				return (int)base.Data.OperationId;
			}
			set
			{
				base.Data.OperationId = value;
			}
		}

		/// <summary>
		/// get: Return the name of the connector
		/// set: Set the name
		/// </summary>

		public string Name
		{
			get { return base.Data.Name; }
			set { base.Data.Name = value; }
		}

		/// <summary>
		/// get: Return the activity of the connector
		/// set: Set the activity
		/// </summary>
		public bool IsActive
		{
			get { return base.Data.IsActive; }
			set
			{
				base.Data.IsActive = value;
			}
		}

		/// <summary>
		/// Name of the anchor type
		/// </summary>
		public string AnchorName
		{
			get => base.Data.AnchorName;
			set => base.Data.AnchorName = value;
		}

		/// <summary>
		/// Concrete volume length of the anchoring
		/// </summary>
		public double AnchorLength
		{
			get => base.Data.AnchorLength;
			set => base.Data.AnchorLength = value;
		}

		/// <summary>
		/// ANCHOR TYPE
		/// </summary>
		public AnchorType AnchorTypeData
		{
			get => base.Data.AnchorTypeData;
			set => base.Data.AnchorTypeData = value;
		}

		/// <summary>
		/// ANCHOR TYPE DIAMETR
		/// </summary>
		public double AnchorTypeDataSize
		{
			get => base.Data.AnchorTypeDataSize;
			set => base.Data.AnchorTypeDataSize = value;
		}

		/// <summary>
		/// Alias to distances, with unit dimension, need until the object model will not be unified.
		/// </summary>
		public IEnumerable<double> HorizontalGridLinesTop
		{
			// Passes the sequence straight through in both directions; values are in unit
			// dimension, not raw distances.
			get => base.Data.HorizontalGridLinesTop;
			set => base.Data.HorizontalGridLinesTop = value;
		}

		/// <summary>
		/// Alias to distances, with unit dimension, need until the object model will not be unified.
		/// </summary>
		public IEnumerable<double> HorizontalGridLinesBottom
		{
			get => base.Data.HorizontalGridLinesBottom;
			set => base.Data.HorizontalGridLinesBottom = value;
		}

		/// <summary>
		/// Anchor positions of vertical voxels, with unit dimension,
		/// The red color layer layer in the picture
		/// </summary>
		public IEnumerable<double> VerticalGridLinesRight
		{
			get => base.Data.VerticalGridLinesRight;
			set => base.Data.VerticalGridLinesRight = value;
		}

		/// <summary>
		/// Anchor positions of vertical voxels, with unit dimension,
		///  The red color layer layer in the picture
		/// </summary>
		public IEnumerable<double> VerticalGridLinesLeft
		{
			get => base.Data.VerticalGridLinesLeft;
			set => base.Data.VerticalGridLinesLeft = value;
		}

		/// <summary>
		/// Circular layers "ring radii"
		/// </summary>

		public IEnumerable<double> CircularLayerRadius
		{
			// Each radius pairs by position with the anchor count at the same index of
			// NumberOfAnchorsCL.
			get => base.Data.CircularLayerRadius;
			set => base.Data.CircularLayerRadius = value;
		}

		/// <summary>
		/// Number of anchor on each "ring"
		/// </summary>
		public IEnumerable<int> NumberOfAnchorsCL
		{
			// Read together with CircularLayerRadius index by index, e.g. radii 100 and 200 with
			// counts 4 and 8 give 4 anchors on the inner ring and 8 on the outer.
			get => base.Data.NumberOfAnchorsCL;
			set => base.Data.NumberOfAnchorsCL = value;
		}

		/// <summary>
		/// Type of the definition position:
		/// By distance
		/// By number of anchors
		/// </summary>
		public PlateSizeMethodTypes PositionType
		{
			// Decides whether Rows and Cols are read as distances or as numbers of anchors.
			get => base.Data.PositionType;
			set => base.Data.PositionType = value;
		}

		/// <summary>
		/// Distances of the anchor
		/// Rows: Y-axis
		/// </summary>
		public string Rows
		{
			// Held as text rather than numbers, so the value is stored as given without parsing
			// here.
			get => base.Data.Rows;
			set => base.Data.Rows = value;
		}

		/// <summary>
		/// Distances of the anchor
		/// Cols: Z-axis
		/// </summary>
		public string Cols
		{
			get => base.Data.Cols;
			set => base.Data.Cols = value;
		}

		/// <summary>
		/// Angle of column's cross section,  if the value is equal to 90, the reference point is left bottom corner,
		/// for 270 - right top
		/// </summary>
		public string Angles
		{
			// Held as text; 90 puts the reference point at the left bottom corner and 270 at the
			// right top.
			get => base.Data.Angles;
			set => base.Data.Angles = value;
		}

		/// <summary>
		/// Reference point
		/// </summary>
		public PositionCode ReferencePointPosition
		{
			get => base.Data.ReferencePointPosition;
			set => base.Data.ReferencePointPosition = value;
		}

		/// <summary>
		/// Custom  reference point
		/// </summary>
		public string CustomReferencePoint
		{
			// Held as text and placed by CustomReferencePointPosition.
			get => base.Data.CustomReferencePoint;
			set => base.Data.CustomReferencePoint = value;
		}

		/// <summary>
		/// Position of the custom reference point
		/// </summary>
		public PositionCode CustomReferencePointPosition
		{
			get => base.Data.CustomReferencePointPosition;
			set => base.Data.CustomReferencePointPosition = value;
		}

		/// <summary>
		/// Custom cross sections angles
		/// </summary>
		public double CustomLcsAngle
		{
			get => base.Data.CustomLcsAngle;
			set => base.Data.CustomLcsAngle = value;
		}

		/// <summary>
		/// Type of the Grid
		/// </summary>
		public ConnectorGridType GridType
		{
			get => base.Data.GridType;
			set => base.Data.GridType = value;
		}

		/// <summary>
		/// Reference to the definition of anchoring
		/// </summary>
		public AnchoringEditorData2 EditorData
		{
			get => base.Data.EditorData;
			set => base.Data.EditorData = value;
		}

		/// <summary>
		/// Shear plane in the thread
		/// </summary>
		public bool ShearPlaneThread
		{
			// Reads and writes the wrapped data directly, the same as the base.Data accessors
			// above.
			get => Data.ShearPlaneThread;
			set => Data.ShearPlaneThread = value;
		}

		/// <summary>
		/// Which shear type the application for bolts, based on the connector base on class GenericConnections.Connection
		/// </summary>

		public BoltShearType ApplyBoltShearType
		{
			get => Data.ApplyBoltShearType;
			set => Data.ApplyBoltShearType = value;
		}
		#endregion

		/// <summary>
		/// The initialization of the data
		/// </summary>
		protected override void Init()
		{
			// Adds nothing beyond the base initialization; the override is the place for
			// anchoring-specific setup.
			base.Init();
		}

		/// <summary>
		/// Will open the connector to modification 
		/// </summary>
		/// <returns></returns>
		public IConnectorProperties GetConnectorProperties()
		{
			// The properties object is fetched from the connector once and cached; later calls
			// return the same instance, so edits made through it persist across calls.
			if (this.connectorProperties == null)
			{
				// The lookup is keyed on this wrapper's data object, so the returned properties
				// edit that anchoring's data and not a copy built here.
				this.connectorProperties = engine.UpdateConnectorProperties.ConstructConnectorProperties(base.Data);
			}
			return this.connectorProperties;
		}

		/// <summary>
		/// Stays null until the first call to GetConnectorProperties.
		/// </summary>
		private IConnectorProperties connectorProperties;
	}
}
