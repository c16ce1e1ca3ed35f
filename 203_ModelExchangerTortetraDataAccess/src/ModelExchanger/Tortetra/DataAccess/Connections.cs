using System.Collections.Generic;
using CSInfrastructure.Helpers;
using DataModelDataAccess.Interfaces;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.DataAccess.Models.Connections
{
    /// <summary>A cross-link; stiffnesses in N/m and N·m/rad.</summary>
    [DependsOn(typeof(SenStructuralCurveMember))]
    public class SenRelConnectsRigidCross : SenBaseElement
    {
        public SenStructuralCurveMember Member1DMaster { get; set; }
        public SenStructuralCurveMember Member1DSlave { get; set; }
        public CrossLinkType Type { get; set; }
        public CrossLinkLibType HingeType { get; set; }
        public CrossLinkStiffType TranslationTypeX { get; set; }
        public CrossLinkStiffType TranslationTypeY { get; set; }
        public CrossLinkStiffType TranslationTypeZ { get; set; }
        public CrossLinkStiffType RotationTypeX { get; set; }
        public CrossLinkStiffType RotationTypeY { get; set; }
        public CrossLinkStiffType RotationTypeZ { get; set; }
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double TranslationZ { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
    }

    [DependsOn(typeof(SenStructuralPointConnection))]
    public class SenRelConnectsRigidLink : SenBaseElement
    {
        public SenStructuralPointConnection Master { get; set; }
        public SenStructuralPointConnection Slave { get; set; }
        public List<SenStructuralPointConnection> Nodes { get; set; } = new List<SenStructuralPointConnection>();
    }

    [DependsOn(typeof(SenStructuralPointConnection), typeof(SenStructuralSurfaceMember), typeof(SenStructuralCurveEdge))]
    public class SenRelConnectsRigidMember : SenBaseElement
    {
        public SenStructuralPointConnection Node { get; set; }
        public SenStructuralSurfaceMember Member2DFirst { get; set; }
        public SenStructuralSurfaceMember Member2DSecond { get; set; }
        public SenStructuralCurveEdge InternalEdgeFirst { get; set; }
        public SenStructuralCurveEdge InternalEdgeSecond { get; set; }

        /// <summary>One-based edge numbers.</summary>
        public int? EdgeFirst { get; set; }
        public int? EdgeSecond { get; set; }

        /// <summary>The program can take the link only when it joins a node to a slab or an internal edge.</summary>
        public bool IsValidForImport() => this.Node != null && (this.Member2DFirst != null || this.InternalEdgeFirst != null);
    }

    [DependsOn(typeof(SenStructuralCurveMember), typeof(SenStructuralCurveMemberRib))]
    public class SenStructuralCurveConnection : SenBaseElement, IHasSenCoordinateDefinition
    {
        public SenStructuralCurveMember Member { get; set; }
        public SenStructuralCurveMemberRib MemberRib { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public double StartPoint { get; set; }
        public double EndPoint { get; set; }
    }

    /// <summary>A line support on a surface edge; stiffnesses in N/m² and N·m/rad/m.</summary>
    [DependsOn(typeof(SenStructuralSurfaceMember), typeof(SenStructuralSurfaceMemberRegion), typeof(SenStructuralSurfaceMemberOpening), typeof(SenStructuralCurveEdge))]
    public class SenStructuralEdgeConnection : SenBaseElement, IHasSenEdgeIndex, IHasSenCoordinateDefinition
    {
        public SenStructuralSurfaceMember Member2D { get; set; }
        public SenStructuralSurfaceMemberRegion Member2DRegion { get; set; }
        public SenStructuralSurfaceMemberOpening Member2DOpening { get; set; }

        /// <summary>One-based edge number.</summary>
        public int Edge { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public double StartPoint { get; set; }
        public double EndPoint { get; set; }
        public ConstraintType TranslationXType { get; set; }
        public ConstraintType TranslationYType { get; set; }
        public ConstraintType TranslationZType { get; set; }
        public ConstraintType RotationXType { get; set; }
        public ConstraintType RotationYType { get; set; }
        public ConstraintType RotationZType { get; set; }
        public double TranslationXStiffness { get; set; }
        public double TranslationYStiffness { get; set; }
        public double TranslationZStiffness { get; set; }
        public double RotationXStiffness { get; set; }
        public double RotationYStiffness { get; set; }
        public double RotationZStiffness { get; set; }
    }
}
