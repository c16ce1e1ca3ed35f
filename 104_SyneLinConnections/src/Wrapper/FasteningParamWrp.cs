/*
 * Exposes a FasteningData record to connection scripts as an IFastening, with each property
 * reading or writing the matching field of that record without conversion or checks, so the record
 * holds all the editable state. The constructor hands the engine and the record to the base class
 * and then runs Init, which rejects a missing record or a missing position list.
 * GetConnectorProperties is the one member that calls into the engine: it builds the connector
 * properties from the record on first use and keeps them for later calls.
 */
using System;
using System.Collections.Generic;
using SyneLin.Connections.Model;
using SyneLin.Connections.Wrapper;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;
using GALVENO.Common;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections;
using System.Windows;

namespace SyneLin.Connections.Wrapper
{
	public class FasteningParamWrp : ConnectionParamWrapper<FasteningData>, IFastening
	{
		/// <summary>
		/// Holds the connector properties built on the first GetConnectorProperties call and stays
		/// null until then.
		/// </summary>
		IConnectorProperties properties;

		public FasteningParamWrp(IConnectionScriptEngine engine, FasteningData data)
			: base(engine, data)
		{
			// Validation happens only here; none of the setters below repeat it.
			Init();
		}

		public int OperationId
		{
			get
			{
				return data.OperationId;
			}
			set
			{
				data.OperationId = value;
			}
		}

		public string Name
		{
			get
			{
				return data.Name;
			}
			set
			{
				data.Name = value;
			}
		}

		public bool IsActive
		{
			get
			{
				return data.IsActive;
			}
			set
			{
				data.IsActive = value;
			}
		}

        /// <summary>
        /// Each setter from here on writes straight into the record with no range or null check.
        /// </summary>
        public CoordinateSystemMethod CoordinateSystem
        {
            get
            {
                return data.CoordinateSystem;
            }
            set
            {
                data.CoordinateSystem = value;
            }
        }

        public string FastenerName
        {
            get
            {
                return data.FastenerName;
            }
            set
            {
                data.FastenerName = value;
            }
        }


        public bool ShearPlaneThread
        {
            get
            {
                return data.ShearPlaneThread;
            }
            set
            {
                data.ShearPlaneThread = value;
            }
        }

		public AnchoringEditorData2 EditorData
		{
			get
			{
				return data.EditorData;
			}
			set
			{
				data.EditorData = value;
			}
		}

		/// <summary>
		/// The custom coordinate system flag, point and angle are stored separately; the wrapper
		/// does not tie the point or angle to the flag being set.
		/// </summary>
		public bool IsCustomLcs { 
			get
			{
				return data.IsCustomLcs;
			}
			set
			{
				data.IsCustomLcs = value;
			}
		}
		public Point CustomLcsPoint{
			get
			{
				return data.CustomLcsPoint;
			}
			set
			{
				data.CustomLcsPoint = value;
			}
		}
		public double CustomLcsAngle {
			get
			{
				return data.CustomLcsAngle;
			}
			set
			{
				data.CustomLcsAngle = value;
			}
		}
		public List<Point> Positions 
		{
			get
			{
				return data.Positions;
			}
			set
			{
				// Assigning null here is accepted, because the null check on Positions in Init
				// runs only during construction.
				data.Positions = value;
			}
		}

		/// <summary>
		/// The row and column settings, with their negative, symmetry, position and grid-type
		/// variants, come in parallel pairs for the two grid directions, and each member of a pair
		/// maps to its own record field.
		/// </summary>
		public NumberGroups Rows
		{
			get
			{
				return data.Rows;
			}
			set
			{
				data.Rows = value;
			}
		}

		public NumberGroups RowsNegative
		{
			get
			{
				return data.RowsNegative;
			}
			set
			{
				data.RowsNegative = value;
			}
		}

		public NumberGroups Cols
		{
			get
			{
				return data.Cols;
			}
			set
			{
				data.Cols = value;
			}
		}

		public NumberGroups ColsNegative
		{
			get
			{
				return data.ColsNegative;
			}
			set
			{
				data.ColsNegative = value;
			}
		}

		public Symmetry RowsSymmetry
		{
			get
			{
				return data.RowsSymmetry;
			}
			set
			{
				data.RowsSymmetry = value;
			}
		}


		public Symmetry ColsSymmetry
		{
			get
			{
				return data.ColsSymmetry;
			}
			set
			{
				data.ColsSymmetry = value;
			}
		}


		public PositionRelatedTo RowsPosition
		{
			get
			{
				return data.RowsPosition;
			}
			set
			{
				data.RowsPosition = value;
			}
		}


		public PositionRelatedTo ColsPosition
		{
			get
			{
				return data.ColsPosition;
			}
			set
			{
				data.ColsPosition = value;
			}
		}


		public ConnectorGridType RowsGridType
		{
			get
			{
				return data.RowsGridType;
			}
			set
			{
				data.RowsGridType = value;
			}
		}

		public ConnectorGridType ColsGridType
		{
			get
			{
				return data.ColsGridType;
			}
			set
			{
				data.ColsGridType = value;
			}
		}


		/// <summary>
		/// The polar settings that follow (input type, counts, spacing angle, radii, extra angles
		/// and position) are forwarded the same way as the grid settings; the wrapper does not
		/// choose between grid and polar layouts.
		/// </summary>
		public PolarInputType PolarInput
		{
			get
			{
				return data.PolarInput;
			}
			set
			{
				data.PolarInput = value;
			}
		}


		public Integers Counts
		{
			get
			{
				return data.Counts;
			}
			set
			{
				data.Counts = value;
			}
		}
		/// <summary>
		/// Angular spacing, in degrees
		/// </summary>
		public double Angle
		{
			get
			{
				return data.Angle;
			}
			set
			{
				data.Angle = value;
			}
		}
		/// <summary>
		/// Radii of bolts
		/// </summary>
		public NumberGroups Radii
		{
			get
			{
				return data.Radii;
			}
			set
			{
				data.Radii = value;
			}
		}

		/// <summary>
		/// Additional angles
		/// </summary>
		public NumberGroups Angles
		{
			get
			{
				return data.Angles;
			}
			set
			{
				data.Angles = value;
			}
		}
		
		public PositionRelatedTo PolarPosition
		{
			get
			{
				return data.PolarPosition;
			}
			set
			{
				data.PolarPosition = value;
			}
		}

        public BoltShearType BoltInteraction
        {
            get
            {
                return data.BoltInteraction;
            }
            set
            {
                data.BoltInteraction = value;
            }
        }


        /// <summary>
        /// Anchor length, type and size, and the bolt start and end offsets are plain pass-throughs
        /// with no unit conversion in the wrapper.
        /// </summary>
        public double AnchorLength
        {
            get
            {
                return data.AnchorLength;
            }
            set
            {
                data.AnchorLength = value;
            }
        }

        public AnchorType AnchorTypeData
        {
            get
            {
                return data.AnchorTypeData;
            }
            set
            {
                data.AnchorTypeData = value;
            }
        }


        public double AnchorTypeDataSize
        {
            get
            {
                return data.AnchorTypeDataSize;
            }
            set
            {
                data.AnchorTypeDataSize = value;
            }
        }


        public double BoltStartOffest
        {
            get
            {
                return data.BoltStartOffest;
            }
            set
            {
                data.BoltStartOffest = value;
            }
        }


        public double BoltEndOffset
        {
            get
            {
                return data.BoltEndOffset;
            }
            set
            {
                data.BoltEndOffset = value;
            }
        }


        /// <summary>
        /// The edge-distance lists are exposed as IList&lt;double&gt;, and a null assignment is
        /// passed to the record unchecked.
        /// </summary>
        public IList<double> TransverseEdgeDistance
        {
            get
            {
                return data.TransverseEdgeDistance;
            }
            set
            {
                data.TransverseEdgeDistance = value;
            }
        }


        public IList<double> LongitudinalEdgeDistance
        {
            get
            {
                return data.LongitudinalEdgeDistance;
            }
            set
            {
                data.LongitudinalEdgeDistance = value;
            }
        }


        public UniqueType UniqueType
        {
            get
            {
                return data.UniqueType;
            }
            set
            {
                data.UniqueType = value;
            }
        }

        /// <summary>
        /// The record is checked before its position list, so a null record throws the "Member data
        /// not set." exception instead of failing while Positions is read.
        /// </summary>
        protected override void Init()
        {
            if (data == null)
                throw new Exception("Member data not set.");
            if (data.Positions == null)
                throw new Exception("List of positions not set.");
        }
        /// <summary>
        /// The properties are built from the record once and then cached, so changes made through
        /// the setters after the first call do not cause a new construction. If construction
        /// returns null, the next call tries again.
        /// </summary>
        public IConnectorProperties GetConnectorProperties()
        {
            if (properties == null)
            {
                properties = engine.UpdateConnectorProperties.ConstructConnectorProperties(data);
            }
            return properties;
        }
    }
}
