/*
 * Describes one member touching one node: the node and its id, and the segments before and after
 * it. It also holds the direction and angles from GetAngles, the far point of the segment, and
 * whether the member is steel. ConDescriptorProviderWsFrame creates one per segment end, and
 * ConnectionDescriptor.Add groups them into ConnectedDesignMember objects by design member id.
 */
using GALVENO.Common.CheckMember;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;
using SyneLin.Connections.Topology;
using System.Windows.Media.Media3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.BimToConnections.Service
{
    class ConnectedElementDescriptor : IConnectedBeamPosition
    {
        internal ConnectedElementDescriptor(IDesignMember designMember)
        {
            // New entries count as member ends with normal orientation until the creator sets
            // otherwise.
            IsInside = false;
            IsReverseOrientation = false;
            DesignMember = designMember;
        }
        internal int NodeId { get; set; }
        internal Member1DType MemberType { get; set; }
        internal IPoint3D Node { get; set; }

        internal IMember1D Member1D { get; set; }

        internal IElement1D ElementBeforeNode { get; set; }
        internal IElement1D ElementAfterNode { get; set; }

        internal bool IsInside { get; set; }
        /// <summary>
        /// Picks the cross section at the node end of the adjacent segment by comparing the
        /// segment's start point id with NodeId. For an entry at a segment's end point,
        /// ElementBeforeNode is set and its start id differs, so CrossSectionEnd is returned. For a
        /// member's start entry only ElementAfterNode is set and its start id matches, giving
        /// CrossSectionBegin.
        /// </summary>
        public ICrossSection GetCrossSection()
        {
            // NodeId -1 is the same marker ConnectionDescriptor.Add reads as continuous; here it
            // selects the beginning section of ElementBeforeNode without any id check.
            if (NodeId == -1)
                return ElementBeforeNode.CrossSectionBegin;

            if(ElementBeforeNode is not null)
            {
                if (((GALVENO.DataModel.IModelItem)ElementBeforeNode.LineSegment.StartPoint).Id == NodeId)
                    return ElementBeforeNode.CrossSectionBegin;
                else
                    return ElementBeforeNode.CrossSectionEnd;
            }
            else
            {
                if (((GALVENO.DataModel.IModelItem)ElementAfterNode.LineSegment.StartPoint).Id == NodeId)
                    return ElementAfterNode.CrossSectionBegin;
                else
                    return ElementAfterNode.CrossSectionEnd;
            }
        }

        internal int DesignMemberId => ((GALVENO.DataModel.IModelItem)DesignMember).Id;
        internal string DesignMemberName { get => ((GALVENO.DataModel.IModelItem)DesignMember).Name; }
        internal Vector3D DirVect { get; set; }
        internal Point3D OuterPoint { get; set; }
        internal double Alpha { get; set; }
        internal double Beta { get; set; }
        internal bool IsSteel { get; set; }

        /// <summary>
        /// IsBearingMember property
        /// </summary>
        public bool IsBearingMember { get; set; }
        internal Vector3D Eccentricity { get; set; }
        internal IDesignMember DesignMember { get; }

        #region IConnectedBeamPosition

        public int Id => ((GALVENO.DataModel.IModelItem)DesignMember).Id;
        public int IdBeam { get; set; }
        public int OperationId => Id;
        public IPoint3D ConnectionPoint => Node;

        public double PositionOnRefLine
        {
            get
            {
                // An interior node lies mid-line, while a member end counts as position 1.
                return IsInside ? 0.5 : 1; 
                    }
        }

        #region ICommand

        public bool IsReverseOrientation { get; set; }

        public StraightLine GetToConnectionDir()
        {
            // StraightLine takes its arguments by ref, and properties cannot be passed by ref, so
            // both values are copied to locals first.
            var point = OuterPoint;
            var dir = DirVect;
            return new StraightLine(ref point, ref dir);
        }

        public IMatrix44 LCS { get; set; }
        public double RotationRx { get; set; }
        public bool IsDefinedByLcs { get; set; }
        /// <summary>
        /// ConnectedBeamName property
        /// </summary>
        public string ConnectedBeamName => DesignMemberName;
        /// <summary>
        /// Beam property
        /// </summary>
        public IConnectedBeam Beam { get;}
        #endregion

        #endregion
    }
}
