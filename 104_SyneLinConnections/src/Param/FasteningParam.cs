/*
 * Holds the serializable parameters of a fastener layout in a connection: positions given either
 * as a row and column grid or in polar form, plus anchor and edge-distance settings. All persisted
 * state is public properties marked as data members in the "Idea" namespace, and the connector
 * properties field is the one piece left out. The parameterless constructor calls SetDefault. The
 * overridden Init sets the base defaults, assigns default connector properties and then passes
 * this object to Grids.AddGridsFromParam.
 */
using System.Collections.Generic;
using SyneLin.Connections.Model;
using System.Runtime.Serialization;
using System.Windows;
using GALVENO.Common;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel.Section;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;


namespace SyneLin.Connections.Param
{
    [DataContract(Namespace = "Idea")]
    public class FasteningParam : ConnectionParamBase, IFastening
    {
        /// <summary>
        /// OperationId, IsActive and the other IsRequired members must be present when
        /// deserializing, while Name may be absent.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int OperationId { get; set; }
        /// <summary>
        /// internal flag, is not loaded from server
	    /// </summary>
        [DataMember(IsRequired = false)]
        public string Name { get; set; }
        [DataMember(IsRequired = true)]
        public bool IsActive { get; set; }

        [DataMember(IsRequired = true)]
        public CoordinateSystemMethod CoordinateSystem { get; set; }

        [DataMember(IsRequired = true)]
        public string FastenerName { get; set; }

        [DataMember(IsRequired = true)]
        public bool ShearPlaneThread { get; set; }

        [DataMember(IsRequired = true)]
        public AnchoringEditorData2 EditorData { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsCustomLcs { get; set; }

        /// <summary>
        /// Point here is the System.Windows value type, so CustomLcsPoint and CustomLcsAngle always
        /// hold a value even while IsCustomLcs is false.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Point CustomLcsPoint { get; set; }

        [DataMember(IsRequired = true)]
        public double CustomLcsAngle { get; set; }

        #region Grid
        /// <summary>
        /// Neither the constructor nor Init in this class assigns Positions.
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<Point> Positions { get; set; }

        /// <summary>
        /// first group always for all parameters groups
        /// </summary>
        [DataMember(IsRequired = true)]
        public NumberGroups Rows { get; set; }
        /// <summary>
        /// Rows and columns in the negative direction are held apart from Rows and Cols, each with
        /// its own NumberGroups.
        /// </summary>
        [DataMember(IsRequired = true)]
        public NumberGroups RowsNegative { get; set; }
        [DataMember(IsRequired = true)]
        public NumberGroups Cols { get; set; }
        [DataMember(IsRequired = true)]
        public NumberGroups ColsNegative { get; set; }
        /// <summary>
        /// Symmetry, reference position and grid type are each stored separately for the row
        /// direction and the column direction.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Symmetry RowsSymmetry { get; set; }
        [DataMember(IsRequired = true)]
        public Symmetry ColsSymmetry { get; set; }
        [DataMember(IsRequired = true)]
        public PositionRelatedTo RowsPosition { get; set; }
        [DataMember(IsRequired = true)]
        public PositionRelatedTo ColsPosition { get; set; }
        [DataMember(IsRequired = true)]
        public ConnectorGridType RowsGridType { get; set; }
        [DataMember(IsRequired = true)]
        public ConnectorGridType ColsGridType { get; set; }
        #endregion

        #region Polar
        /// <summary>
        /// first group always for all parameters groups
        /// </summary>
        [DataMember(IsRequired = true)]
        public PolarInputType PolarInput { get; set; }
        [DataMember(IsRequired = true)]
        public Integers Counts { get; set; }
        /// <summary>
        /// z preferences
        /// </summary>
        [DataMember(IsRequired = true)]
        public double Angle { get; set; }

        /// <summary>
        /// Radii and Angles are number groups for the polar layout, kept alongside the single Angle
        /// value and the Counts.
        /// </summary>
        [DataMember(IsRequired = true)]
        public NumberGroups Radii { get; set; }
        [DataMember(IsRequired = true)]
        public NumberGroups Angles { get; set; }
        [DataMember(IsRequired = true)]
        public PositionRelatedTo PolarPosition { get; set; }
        #endregion

        #region Advance data grid
        [DataMember(IsRequired = true)]
        public BoltShearType BoltInteraction { get; set; }

        [DataMember(IsRequired = true)]
        public double AnchorLength { get; set; }

        [DataMember(IsRequired = true)]
        public AnchorType AnchorTypeData { get; set; }

        [DataMember(IsRequired = true)]
        public double AnchorTypeDataSize { get; set; }

        [DataMember(IsRequired = true)]
        public double BoltStartOffest { get; set; }

        [DataMember(IsRequired = true)]
        public double BoltEndOffset { get; set; }

        /// <summary>
        /// Edge distances are lists of doubles typed as IList, so they are not tied to one
        /// collection class.
        /// </summary>
        [DataMember(IsRequired = true)]
        public IList<double> TransverseEdgeDistance { get; set; }

        [DataMember(IsRequired = true)]
        public IList<double> LongitudinalEdgeDistance { get; set; }

        #endregion Advance data grid
        [DataMember(IsRequired = true)]
        public UniqueType UniqueType { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public FasteningParam():base()
        {
            SetDefault();
        }

        /// <summary>
        /// Order matters here: the defaults and connector properties are set before this object is
        /// passed to Grids.AddGridsFromParam, so that call sees the values left by the two steps
        /// above it.
        /// </summary>
        protected override void Init()
        {
            SetDefaultParams();
            c_connectorProperties = ConnectorProperties.GetDefault();
            Grids.AddGridsFromParam(this, 0.1);
        }
        #region Internal
        /// <summary>
        /// This field is not a data member, so it is left out of the serialized contract and is set
        /// only by Init.
        /// </summary>
        private IConnectorProperties c_connectorProperties;
        /// <summary>
        /// Returns the field as it is, which is null until Init has assigned it.
        /// </summary>
        public IConnectorProperties GetConnectorProperties()
        {
            return c_connectorProperties;
        }
        #endregion Internal
    }
}
