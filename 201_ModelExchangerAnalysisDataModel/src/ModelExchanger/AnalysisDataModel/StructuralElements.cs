using System;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;
using UnitsNet;

namespace ModelExchanger.AnalysisDataModel.StructuralElements
{
    /// <summary>A node of the analysis model.</summary>
    public class StructuralPointConnection : StructuralAnalysisObjectBase, ICoordinate
    {
        public StructuralPointConnection()
        {
        }

        public StructuralPointConnection(Guid id, string name, UnitsNet.Length x, UnitsNet.Length y, UnitsNet.Length z) : base(id, name)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public UnitsNet.Length X { get; set; }
        public UnitsNet.Length Y { get; set; }
        public UnitsNet.Length Z { get; set; }
    }

    /// <summary>A beam or column: curves through nodes with a cross-section.</summary>
    public class StructuralCurveMember : StructuralAnalysisObjectBase
    {
        public StructuralCurveMember()
        {
        }

        public StructuralCurveMember(Guid id, string name, IReadOnlyList<Curve<StructuralPointConnection>> curves, StructuralCrossSection crossSection)
            : base(id, name)
        {
            this.Curves = curves;
            this.CrossSection = crossSection;
        }

        public IReadOnlyList<Curve<StructuralPointConnection>> Curves { get; set; }
        public StructuralCrossSection CrossSection { get; set; }
        public FlexibleEnum<Member1DType> Type { get; set; } = new FlexibleEnum<Member1DType>(Member1DType.Beam);
        public CurveBehaviour Behaviour { get; set; }
        public CurveAlignment SystemLine { get; set; }
        public StructuralCurveMemberVarying ArbitraryDefinition { get; set; }
        public LCSAdjustment<CurveLCSType> LCSAdjustment { get; set; }
        public UnitsNet.Length AnalysisEccentricityYBegin { get; set; }
        public UnitsNet.Length AnalysisEccentricityYEnd { get; set; }
        public UnitsNet.Length AnalysisEccentricityZBegin { get; set; }
        public UnitsNet.Length AnalysisEccentricityZEnd { get; set; }
        public UnitsNet.Length StructuralEccentricityYBegin { get; set; }
        public UnitsNet.Length StructuralEccentricityYEnd { get; set; }
        public UnitsNet.Length StructuralEccentricityZBegin { get; set; }
        public UnitsNet.Length StructuralEccentricityZEnd { get; set; }

        /// <summary>System length, filled by the length calculation.</summary>
        public UnitsNet.Length? Length { get; set; }
    }

    /// <summary>The cross-section run of a varying (haunched) member.</summary>
    public class StructuralCurveMemberVarying : StructuralAnalysisObjectBase
    {
        public IReadOnlyList<ArbitraryDefinitionSegment> Segments { get; set; }
    }

    /// <summary>A rib: a beam joined to a slab with effective widths.</summary>
    public class StructuralCurveMemberRib : StructuralAnalysisObjectBase, IHasRibWidth
    {
        public IReadOnlyList<Curve<StructuralPointConnection>> Curves { get; set; }
        public StructuralCrossSection CrossSection { get; set; }
        public StructuralSurfaceMember Member2D { get; set; }
        public RibShape Position { get; set; }
        public RibWidth EffectiveWidth { get; set; }
        public double? WidthLeftForCheck { get; set; }
        public double? WidthRightForCheck { get; set; }
        public double? WidthLeftForForces { get; set; }
        public double? WidthRightForForces { get; set; }
        public UnitsNet.Length? WidthLeftForCheckLength { get; set; }
        public UnitsNet.Length? WidthRightForCheckLength { get; set; }
        public UnitsNet.Length? WidthLeftForForcesLength { get; set; }
        public UnitsNet.Length? WidthRightForForcesLength { get; set; }
    }

    /// <summary>A slab or wall: closed outline edges, a material and a thickness.</summary>
    public class StructuralSurfaceMember : StructuralAnalysisObjectBase
    {
        public StructuralSurfaceMember()
        {
        }

        public StructuralSurfaceMember(Guid id, string name, IReadOnlyList<Curve<StructuralPointConnection>> edges, StructuralMaterial material, UnitsNet.Length thickness)
            : base(id, name)
        {
            this.Edges = edges;
            this.Material = material;
            this.Thickness = thickness;
        }

        public IReadOnlyList<Curve<StructuralPointConnection>> Edges { get; set; }
        public StructuralMaterial Material { get; set; }
        public UnitsNet.Length Thickness { get; set; }
        public FlexibleEnum<Member2DType> Type { get; set; } = new FlexibleEnum<Member2DType>(Member2DType.NotSpecified);
        public Member2DBehaviour Behaviour { get; set; }
        public UnitsNet.Length AnalysisEccentricityZ { get; set; }
        public UnitsNet.Length StructuralEccentricityZ { get; set; }
        public LCSAdjustment<Member2DLCSType> LCSAdjustment { get; set; }

        /// <summary>Area of the outline, filled by the area calculation.</summary>
        public Area? Area { get; set; }
    }

    /// <summary>An internal edge of a surface.</summary>
    public class StructuralCurveEdge : StructuralAnalysisObjectBase
    {
        public StructuralSurfaceMember Member2D { get; set; }
        public IReadOnlyList<Curve<StructuralPointConnection>> Curves { get; set; }
    }

    public class StructuralSurfaceMemberOpening : StructuralAnalysisObjectBase
    {
        public StructuralSurfaceMember Member2D { get; set; }
        public IReadOnlyList<Curve<StructuralPointConnection>> Edges { get; set; }
    }

    /// <summary>A part of a surface with its own material and thickness.</summary>
    public class StructuralSurfaceMemberRegion : StructuralAnalysisObjectBase
    {
        public StructuralSurfaceMember Member2D { get; set; }
        public StructuralMaterial Material { get; set; }
        public IReadOnlyList<Curve<StructuralPointConnection>> Edges { get; set; }
        public UnitsNet.Length Thickness { get; set; }
    }

    /// <summary>A support in a node.</summary>
    public class StructuralPointSupport : StructuralAnalysisObjectBase,
        IHasTranslationConstraints<ForcePerLength?>, IHasRotationalConstraints<RotationalStiffness?>
    {
        public StructuralPointSupport()
        {
        }

        public StructuralPointSupport(Guid id, string name, StructuralPointConnection node) : base(id, name)
        {
            this.Node = node;
        }

        public StructuralPointConnection Node { get; set; }
        public Constraint<ForcePerLength?> TranslationX { get; set; }
        public Constraint<ForcePerLength?> TranslationY { get; set; }
        public Constraint<ForcePerLength?> TranslationZ { get; set; }
        public Constraint<RotationalStiffness?> RotationX { get; set; }
        public Constraint<RotationalStiffness?> RotationY { get; set; }
        public Constraint<RotationalStiffness?> RotationZ { get; set; }
    }

    /// <summary>A line support on an edge of a surface (outline, opening or region edge).</summary>
    public class StructuralEdgeConnection : StructuralAnalysisObjectBase, IHasCoordinateDefinition, IHasEdgeIndex,
        IHasTranslationConstraints<Pressure?>, IHasRotationalConstraints<RotationalStiffnessPerLength?>
    {
        public StructuralEdgeConnection()
        {
        }

        public StructuralEdgeConnection(Guid id, string name, StructuralSurfaceMember member2D, int edge) : base(id, name)
        {
            this.Member2D = member2D;
            this.Edge = edge;
            this.BoundaryCondition = StructuralEdgeConnectionType.Standard;
        }

        public StructuralSurfaceMember Member2D { get; set; }
        public StructuralSurfaceMemberRegion Member2DRegion { get; set; }
        public StructuralSurfaceMemberOpening Member2DOpening { get; set; }
        public StructuralCurveEdge InternalEdge { get; set; }
        public int Edge { get; set; }
        public StructuralEdgeConnectionType BoundaryCondition { get; set; }
        public Constraint<Pressure?> TranslationX { get; set; }
        public Constraint<Pressure?> TranslationY { get; set; }
        public Constraint<Pressure?> TranslationZ { get; set; }
        public Constraint<RotationalStiffnessPerLength?> RotationX { get; set; }
        public Constraint<RotationalStiffnessPerLength?> RotationY { get; set; }
        public Constraint<RotationalStiffnessPerLength?> RotationZ { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public CoordinateSystem CoordinateSystem { get; set; }
        public Origin Origin { get; set; }
        public double? StartPointRelative { get; set; }
        public double? EndPointRelative { get; set; }
        public UnitsNet.Length? StartPointAbsolute { get; set; }
        public UnitsNet.Length? EndPointAbsolute { get; set; }
    }

    /// <summary>A line support along a beam or rib.</summary>
    public class StructuralCurveConnection : StructuralAnalysisObjectBase, IHasCoordinateDefinition,
        IHasTranslationConstraints<Pressure?>, IHasRotationalConstraints<RotationalStiffnessPerLength?>
    {
        public StructuralCurveConnection()
        {
        }

        public StructuralCurveConnection(Guid id, string name, StructuralCurveMember member) : base(id, name)
        {
            this.Member = member;
        }

        public StructuralCurveMember Member { get; set; }
        public StructuralCurveMemberRib MemberRib { get; set; }
        public Constraint<Pressure?> TranslationX { get; set; }
        public Constraint<Pressure?> TranslationY { get; set; }
        public Constraint<Pressure?> TranslationZ { get; set; }
        public Constraint<RotationalStiffnessPerLength?> RotationX { get; set; }
        public Constraint<RotationalStiffnessPerLength?> RotationY { get; set; }
        public Constraint<RotationalStiffnessPerLength?> RotationZ { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public CoordinateSystem CoordinateSystem { get; set; }
        public Origin Origin { get; set; }
        public double? StartPointRelative { get; set; }
        public double? EndPointRelative { get; set; }
        public UnitsNet.Length? StartPointAbsolute { get; set; }
        public UnitsNet.Length? EndPointAbsolute { get; set; }
    }

    /// <summary>A surface support on subsoil.</summary>
    public class StructuralSurfaceConnection : StructuralAnalysisObjectBase
    {
        public Subsoil Subsoil { get; set; }
        public StructuralSurfaceMember Member2D { get; set; }
        public StructuralSurfaceMemberRegion Member2DRegion { get; set; }
    }

    /// <summary>A hinge at the end of a member.</summary>
    public class RelConnectsStructuralMember : StructuralAnalysisObjectBase,
        IHasTranslationConstraints<ForcePerLength?>, IHasRotationalConstraints<RotationalStiffness?>
    {
        public StructuralCurveMember Member { get; set; }
        public Constraint<ForcePerLength?> TranslationX { get; set; }
        public Constraint<ForcePerLength?> TranslationY { get; set; }
        public Constraint<ForcePerLength?> TranslationZ { get; set; }
        public Constraint<RotationalStiffness?> RotationX { get; set; }
        public Constraint<RotationalStiffness?> RotationY { get; set; }
        public Constraint<RotationalStiffness?> RotationZ { get; set; }
    }

    /// <summary>A line hinge on a surface edge.</summary>
    public class RelConnectsSurfaceEdge : StructuralAnalysisObjectBase, IHasCoordinateDefinition, IHasEdgeIndex,
        IHasTranslationConstraints<Pressure?>, IHasRotationalConstraints<RotationalStiffnessPerLength?>
    {
        public StructuralSurfaceMember Member2D { get; set; }
        public int Edge { get; set; }
        public Constraint<Pressure?> TranslationX { get; set; }
        public Constraint<Pressure?> TranslationY { get; set; }
        public Constraint<Pressure?> TranslationZ { get; set; }
        public Constraint<RotationalStiffnessPerLength?> RotationX { get; set; }
        public Constraint<RotationalStiffnessPerLength?> RotationY { get; set; }
        public Constraint<RotationalStiffnessPerLength?> RotationZ { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public double? StartPointRelative { get; set; }
        public double? EndPointRelative { get; set; }
        public UnitsNet.Length? StartPointAbsolute { get; set; }
        public UnitsNet.Length? EndPointAbsolute { get; set; }
    }

    /// <summary>A cross-link between two crossing members.</summary>
    public class RelConnectsRigidCross : StructuralAnalysisObjectBase
    {
        public StructuralCurveMember Member1DMaster { get; set; }
        public StructuralCurveMember Member1DSlave { get; set; }
        public BoundaryNodeCondition Type { get; set; }
        public Constraint<ForcePerLength?, Force?> TranslationX { get; set; }
        public Constraint<ForcePerLength?, Force?> TranslationY { get; set; }
        public Constraint<ForcePerLength?, Force?> TranslationZ { get; set; }
        public Constraint<RotationalStiffness?, Torque?> RotationX { get; set; }
        public Constraint<RotationalStiffness?, Torque?> RotationY { get; set; }
        public Constraint<RotationalStiffness?, Torque?> RotationZ { get; set; }
    }

    /// <summary>A rigid arm between nodes.</summary>
    public class RelConnectsRigidLink : StructuralAnalysisObjectBase
    {
        public IReadOnlyList<StructuralPointConnection> Nodes { get; set; }
        public BoundaryNodeCondition Type { get; set; }
        public Constraint<ForcePerLength?> TranslationX { get; set; }
        public Constraint<ForcePerLength?> TranslationY { get; set; }
        public Constraint<ForcePerLength?> TranslationZ { get; set; }
        public Constraint<RotationalStiffness?> RotationX { get; set; }
        public Constraint<RotationalStiffness?> RotationY { get; set; }
        public Constraint<RotationalStiffness?> RotationZ { get; set; }
    }

    /// <summary>A rigid connection of a node to surface edges or members.</summary>
    public class RelConnectsRigidMember : StructuralAnalysisObjectBase
    {
        public StructuralPointConnection Node { get; set; }
        public StructuralSurfaceMember Member2DFirst { get; set; }
        public StructuralSurfaceMember Member2DSecond { get; set; }
        public StructuralCurveEdge InternalEdgeFirst { get; set; }
        public StructuralCurveEdge InternalEdgeSecond { get; set; }
        public int? EdgeFirst { get; set; }
        public int? EdgeSecond { get; set; }
        public StructuralCurveMember Member1DFirst { get; set; }
        public StructuralCurveMember Member1DSecond { get; set; }
        public BoundaryNodeCondition Type { get; set; }
        public Constraint<ForcePerLength?> TranslationX { get; set; }
        public Constraint<ForcePerLength?> TranslationY { get; set; }
        public Constraint<ForcePerLength?> TranslationZ { get; set; }
        public Constraint<RotationalStiffness?> RotationX { get; set; }
        public Constraint<RotationalStiffness?> RotationY { get; set; }
        public Constraint<RotationalStiffness?> RotationZ { get; set; }
    }

    public class StructuralStorey : StructuralAnalysisObjectBase
    {
        public UnitsNet.Length HeightLevel { get; set; }
    }

    /// <summary>A solid body of the model.</summary>
    public class StructuralProxyElement : StructuralAnalysisObjectBase
    {
        public StructuralMaterial Material { get; set; }
    }
}
