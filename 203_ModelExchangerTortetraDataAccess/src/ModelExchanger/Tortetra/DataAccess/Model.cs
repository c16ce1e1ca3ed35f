using System;
using System.Collections.Generic;
using CSInfrastructure.Helpers;
using DataModelDataAccess.Interfaces;
using DataModelDataAccess.Subtypes;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes;
using UnitsNet;

namespace ModelExchanger.Tortetra.DataAccess.Models.Model
{
    public class SenStructuralPointConnection : SenBaseElement
    {
        public Length X { get; set; }
        public Length Y { get; set; }
        public Length Z { get; set; }
    }

    /// <summary>A node inside another object (for example inside a slab), written back with it.</summary>
    public class SenStructuralPointConnectionAsInternalNode : SenBaseElement
    {
        public Length X { get; set; }
        public Length Y { get; set; }
        public Length Z { get; set; }
        public ISenIHasInternalNodes Parent { get; set; }
    }

    [DependsOn(typeof(SenStructuralCrossSection))]
    public class SenStructuralCurveMemberVarying : SenBaseElement
    {
        /// <summary>Id of the beam that uses this cross-section run.</summary>
        public Guid ParentBeamId { get; set; }

        public List<SenArbitraryDefinitionSegment> Segments { get; set; } = new List<SenArbitraryDefinitionSegment>();
    }

    [DependsOn(typeof(SenStructuralPointConnection), typeof(SenStructuralCrossSection), typeof(SenStructuralCurveMemberVarying))]
    public class SenStructuralCurveMember : SenBaseElement, IHasLCSAdjustment<CurveLCSType>
    {
        public List<Curve> Curves { get; set; } = new List<Curve>();
        public SenStructuralCrossSection CrossSection { get; set; }
        public SenStructuralCurveMemberVarying ArbitraryDefinition { get; set; }
        public Member1DType Type { get; set; }
        public CurveBehaviour Behaviour { get; set; }
        public CurveAlignment SystemLine { get; set; }
        public CurveLCSType LCSType { get; set; }
        public double LCSRotation { get; set; }
        public double LCSVectX { get; set; }
        public double LCSVectY { get; set; }
        public double LCSVectZ { get; set; }

        /// <summary>Analysis eccentricities in meters.</summary>
        public double EccentricityEy { get; set; }
        public double EccentricityEz { get; set; }

        /// <summary>Eccentricities of the drawn (CAD) member in meters.</summary>
        public CadBeamEccTypeTag CadModelEccType { get; set; }
        public double CadModelEccBegY { get; set; }
        public double CadModelEccBegZ { get; set; }
        public double CadModelEccEndY { get; set; }
        public double CadModelEccEndZ { get; set; }
    }

    [DependsOn(typeof(SenStructuralPointConnection), typeof(SenStructuralMaterial))]
    public class SenStructuralSurfaceMember : SenBaseElement, IHasLCSAdjustment<Member2DLCSType>, ISenIHasInternalNodes
    {
        public List<Curve> Edges { get; set; } = new List<Curve>();
        public SenStructuralMaterial Material { get; set; }

        /// <summary>Thickness in meters.</summary>
        public double Thickness { get; set; }
        public double ThicknessForColor { get; set; }
        public Member2DType Type { get; set; }
        public Member2DBehaviour Behaviour { get; set; }

        /// <summary>Analysis eccentricity in meters.</summary>
        public double EccentricityEz { get; set; }
        public double CadModelEccZ { get; set; }
        public Member2DLCSType LCSType { get; set; }
        public int LCSTypeDefault { get; set; }
        public double LCSRotation { get; set; }
        public double LCSVectX { get; set; }
        public double LCSVectY { get; set; }
        public double LCSVectZ { get; set; }
        public double LCSVectX2 { get; set; }
        public double LCSVectY2 { get; set; }
        public double LCSVectZ2 { get; set; }
        public double SlabLocalAxis { get; set; }
        public List<SenStructuralPointConnection> InternalNodes { get; set; } = new List<SenStructuralPointConnection>();

        IReadOnlyList<SenStructuralPointConnection> ISenIHasInternalNodes.InternalNodes => this.InternalNodes;
    }

    [DependsOn(typeof(SenStructuralSurfaceMember), typeof(SenStructuralCrossSection), typeof(SenStructuralPointConnection))]
    public class SenStructuralCurveMemberRib : SenBaseElement, IHasSenRibWidth
    {
        public List<Curve> Curves { get; set; } = new List<Curve>();
        public SenStructuralCrossSection CrossSection { get; set; }
        public SenStructuralSurfaceMember Member2D { get; set; }
        public Member1DType Type { get; set; }
        public RibShape Position { get; set; }
        public RibWidth EffectiveWidth { get; set; }
        public double WidthForCheck { get; set; }
        public double WidthForForces { get; set; }
        public double WidthLeftForCheck { get; set; }
        public double WidthRightForCheck { get; set; }
        public double WidthLeftForForces { get; set; }
        public double WidthRightForForces { get; set; }
        public double WidthForCheckLength { get; set; }
        public double WidthForForcesLength { get; set; }
        public double WidthLeftForCheckLength { get; set; }
        public double WidthRightForCheckLength { get; set; }
        public double WidthLeftForForcesLength { get; set; }
        public double WidthRightForForcesLength { get; set; }
    }

    [DependsOn(typeof(SenStructuralSurfaceMember), typeof(SenStructuralPointConnection))]
    public class SenStructuralCurveEdge : SenBaseElement
    {
        public SenStructuralSurfaceMember Member2D { get; set; }
        public List<Curve> Curves { get; set; } = new List<Curve>();
    }

    [DependsOn(typeof(SenStructuralSurfaceMember), typeof(SenStructuralPointConnection))]
    public class SenStructuralSurfaceMemberOpening : SenBaseElement
    {
        public SenStructuralSurfaceMember Member2D { get; set; }
        public List<Curve> Edges { get; set; } = new List<Curve>();
    }

    [DependsOn(typeof(SenStructuralSurfaceMember), typeof(SenStructuralMaterial), typeof(SenStructuralPointConnection))]
    public class SenStructuralSurfaceMemberRegion : SenBaseElement
    {
        public SenStructuralSurfaceMember Member2D { get; set; }
        public SenStructuralMaterial Material { get; set; }
        public List<Curve> Edges { get; set; } = new List<Curve>();
        public double Thickness { get; set; }
    }

    /// <summary>A support in a node: per direction its kind and stiffness (N/m, N·m/rad).</summary>
    [DependsOn(typeof(SenStructuralPointConnection))]
    public class SenStructuralPointSupport : SenBaseElement
    {
        public SenStructuralPointConnection Node { get; set; }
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

    public class SenStructuralStorey : SenBaseElement
    {
        /// <summary>Level in meters.</summary>
        public double HeightLevel { get; set; }
    }

    /// <summary>A load panel.</summary>
    [DependsOn(typeof(SenStructuralCurveMember), typeof(SenStructuralPointConnection))]
    public class SenStructuralSurfaceActionDistribution : SenBaseElement, IHasLCSAdjustment<Member2DLCSType>
    {
        public List<Curve> Edges { get; set; } = new List<Curve>();
        public List<SenStructuralCurveMember> Members1D { get; set; } = new List<SenStructuralCurveMember>();
        public LoadPanelsTypeSurfaceActionDistribution LoadPanelsType { get; set; }
        public LoadDirectionSurfaceActionDistribution LoadDirection { get; set; }
        public TypeSelectionSurfaceActionDistribution TypeSelectionNodes { get; set; }
        public TypeSelectionSurfaceActionDistribution TypeSelectionEdges { get; set; }
        public TypeSelectionSurfaceActionDistribution TypeSelectionBeams { get; set; }
        public int LoadTransferMethod { get; set; }
        public Member2DLCSType LCSType { get; set; }
        public int LCSTypeDefault { get; set; }
        public double LCSRotation { get; set; }
        public double LCSVectX { get; set; }
        public double LCSVectY { get; set; }
        public double LCSVectZ { get; set; }
        public double SlabLocalAxis { get; set; }
    }

    /// <summary>Soil under surface supports; known by its unique name.</summary>
    public class SenSubsoil : SenBaseElement
    {
        public string UniqueName
        {
            get => this.Name;
            set => this.Name = value;
        }

        public string Description { get; set; }
        public double C1X { get; set; }
        public double C1Y { get; set; }
        public string C1Z { get; set; }
        public double C2X { get; set; }
        public double C2Y { get; set; }
    }

    [DependsOn(typeof(SenSubsoil), typeof(SenStructuralSurfaceMember), typeof(SenStructuralSurfaceMemberRegion))]
    public class SenStructuralSurfaceConnection : SenBaseElement
    {
        public SenSubsoil Subsoil { get; set; }
        public SenStructuralSurfaceMember Member2D { get; set; }
        public SenStructuralSurfaceMemberRegion Member2DRegion { get; set; }
    }

    [DependsOn(typeof(SenStructuralCurveMember))]
    public class SenRelConnectsStructuralMember : SenBaseElement
    {
        public SenStructuralCurveMember Member { get; set; }
    }

    [DependsOn(typeof(SenStructuralSurfaceMember))]
    public class SenRelConnectsSurfaceEdge : SenBaseElement, IHasSenEdgeIndex, IHasSenCoordinateDefinition
    {
        public SenStructuralSurfaceMember Member2D { get; set; }

        /// <summary>One-based edge number.</summary>
        public int Edge { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public double StartPoint { get; set; }
        public double EndPoint { get; set; }
    }

    [DependsOn(typeof(SenStructuralMaterial))]
    public class SenStructuralProxyElement : SenBaseElement
    {
        public SenStructuralMaterial Material { get; set; }
    }
}
