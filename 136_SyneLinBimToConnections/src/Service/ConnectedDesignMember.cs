/*
 * Gathers the ConnectedElementDescriptor entries that one design member has at a connection and
 * presents them as one IConnectedBeamPosition. Identity and name come from the design member.
 * Geometry comes from the first entry, or from the main entry for LCS and the connection
 * direction. ConnectionDescriptor.Add creates these objects and fills Members, which must hold at
 * least one entry before GetMember, GetElement or GetToConnectionDir is called.
 */
using GALVENO.Common.CheckMember;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;
using SyneLin.Connections.Topology;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.BimToConnections.Service
{
    class ConnectedDesignMember :  IConnectedBeamPosition
    {
        internal ConnectedDesignMember(IDesignMember designMember)
        {
            DesignMember = designMember;
        }

        internal int DesignMemberId => ((GALVENO.DataModel.IModelItem)DesignMember).Id;
        internal string DesignMemberName { get => ((GALVENO.DataModel.IModelItem)DesignMember).Name; }
        internal Member1DType MemberType { get; set; }
        internal bool IsContinuos { get; set; }

        /// <summary>
        /// IsBearingMember property
        /// </summary>
        public bool IsBearingMember { get; set; }

        internal IDesignMember DesignMember { get; }
        internal string OriginalModelId { get; set; } 

        internal List<ConnectedElementDescriptor> Members { get; set; } = new List<ConnectedElementDescriptor>();

        internal ConnectedElementDescriptor GetMember()
        {
            return Members[0];
        }

        internal IElement1D GetElement()
        {
            // An entry made at a member's start node has no element before the node, so the
            // element after it is used instead.
            return Members[0].ElementBeforeNode ?? Members[0].ElementAfterNode;
        }

        internal ConnectedElementDescriptor GetMainConnectedElement()
        {
            if (Members.Count == 1)
                return Members[0];
            else
                return Members[1];
        }

        #region IConnectedBeamPosition

        public int IdBeam { get; set; }
        public int Id => ((GALVENO.DataModel.IModelItem)DesignMember).Id;
        public int OperationId => Id;
        public IPoint3D ConnectionPoint => Members.Any() ? Members[0].ConnectionPoint : null;

        /// <summary>
        /// A continuous member, or one with several entries at the node, sits mid-line at 0.5. A
        /// single entry reports its own value: 0.5 when interior, 1 otherwise. An empty list gives
        /// 0.
        /// </summary>
        public double PositionOnRefLine
        {
            get
            {
                if (IsContinuos)
                    return 0.5;
                if (Members.Count > 1)
                    return 0.5;
                if (Members.Count == 1)
                    return Members[0].PositionOnRefLine;
                return 0;
            }
        }

        #region Commands

        public StraightLine GetToConnectionDir()
        {
            var member = GetMainConnectedElement();

            return member.GetToConnectionDir();
        }

        /// <summary>
        /// Null when no entries exist, matching ConnectionPoint.
        /// </summary>
        public IMatrix44 LCS => Members.Any() ? GetMainConnectedElement().LCS : null;

        /// <summary>
        /// IsReverseOrientation property
        /// </summary>
        public bool IsReverseOrientation { get; set; }

        /// <summary>
        /// ConnectedBeamName property
        /// </summary>
        public string ConnectedBeamName => ((GALVENO.DataModel.IModelItem)DesignMember).Name;
        /// <summary>
        /// Beam property
        /// </summary>
        public IConnectedBeam Beam { get;}
        #endregion

        #endregion
    }
}
