using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using UnitsNet;

namespace ModelExchanger.AnalysisDataModel.StructuralReferences
{
    /// <summary>What an action acts on.</summary>
    public abstract class StructuralReference
    {
        /// <summary>The object acted on.</summary>
        public abstract IAnalysisObject Target { get; }
    }
}

namespace ModelExchanger.AnalysisDataModel.StructuralReferences.Points
{
    using ModelExchanger.AnalysisDataModel.StructuralReferences;

    public class PointStructuralReferenceOnPoint : StructuralReference, IPointStructuralReference
    {
        public PointStructuralReferenceOnPoint(StructuralPointConnection referenceNode)
        {
            this.ReferenceNode = referenceNode;
        }

        public StructuralPointConnection ReferenceNode { get; }

        public override IAnalysisObject Target => this.ReferenceNode;
    }

    /// <summary>A point on a beam, possibly repeated along it.</summary>
    public class PointStructuralReferenceOnBeam : StructuralReference, IPointStructuralReference, IHasPointStructuralActionOnBeam
    {
        public PointStructuralReferenceOnBeam(StructuralCurveMember referenceMember)
        {
            this.ReferenceMember = referenceMember;
            this.Repeat = 1;
        }

        public StructuralCurveMember ReferenceMember { get; }
        public Origin Origin { get; set; }
        public Extent Extent { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public int Repeat { get; set; }
        public double? RelativePositionX { get; set; }
        public double? RelativeDeltaX { get; set; }
        public Length? AbsolutePositionX { get; set; }
        public Length? AbsoluteDeltaX { get; set; }

        public override IAnalysisObject Target => this.ReferenceMember;
    }
}

namespace ModelExchanger.AnalysisDataModel.StructuralReferences.Curves
{
    using ModelExchanger.AnalysisDataModel.StructuralReferences;

    public class CurveStructuralReferenceOnBeam : StructuralReference, ICurveStructuralReference
    {
        public CurveStructuralReferenceOnBeam(StructuralCurveMember referenceMember)
        {
            this.ReferenceMember = referenceMember;
        }

        public StructuralCurveMember ReferenceMember { get; }

        public override IAnalysisObject Target => this.ReferenceMember;
    }

    public class CurveStructuralReferenceOnRib : StructuralReference, ICurveStructuralReference
    {
        public CurveStructuralReferenceOnRib(StructuralCurveMemberRib referenceMember)
        {
            this.ReferenceMember = referenceMember;
        }

        public StructuralCurveMemberRib ReferenceMember { get; }

        public override IAnalysisObject Target => this.ReferenceMember;
    }

    /// <summary>An edge of a surface: an outline edge by index, or an internal edge.</summary>
    public class CurveStructuralReferenceOnEdge : StructuralReference, ICurveStructuralReference
    {
        public CurveStructuralReferenceOnEdge(StructuralSurfaceMember member2D, int edge)
        {
            this.Member2D = member2D;
            this.Edge = edge;
        }

        public CurveStructuralReferenceOnEdge(StructuralSurfaceMember member2D, StructuralCurveEdge internalEdge)
        {
            this.Member2D = member2D;
            this.InternalEdge = internalEdge;
        }

        public StructuralSurfaceMember Member2D { get; }

        /// <summary>Zero-based index of the outline edge; null for an internal edge.</summary>
        public int? Edge { get; }

        public StructuralCurveEdge InternalEdge { get; }

        public override IAnalysisObject Target => this.Member2D;
    }

    public class CurveStructuralReferenceOnOpeningEdge : StructuralReference, ICurveStructuralReference
    {
        public CurveStructuralReferenceOnOpeningEdge(StructuralSurfaceMemberOpening opening, int edge)
        {
            this.Opening = opening;
            this.Edge = edge;
        }

        public StructuralSurfaceMemberOpening Opening { get; }
        public int Edge { get; }

        public override IAnalysisObject Target => this.Opening;
    }

    public class CurveStructuralReferenceOnSubregionEdge : StructuralReference, ICurveStructuralReference
    {
        public CurveStructuralReferenceOnSubregionEdge(StructuralSurfaceMemberRegion subregion, int edge)
        {
            this.Subregion = subregion;
            this.Edge = edge;
        }

        public StructuralSurfaceMemberRegion Subregion { get; }
        public int Edge { get; }

        public override IAnalysisObject Target => this.Subregion;
    }
}
