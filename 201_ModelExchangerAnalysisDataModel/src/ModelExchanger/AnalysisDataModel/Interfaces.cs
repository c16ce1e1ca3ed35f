using System.Linq;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using UnitsNet;

namespace ModelExchanger.AnalysisDataModel.Interfaces
{
    /// <summary>Refers to an edge of a surface by its zero-based index.</summary>
    public interface IHasEdgeIndex
    {
        int Edge { get; }
    }

    public interface IHasEdgeIndexOfStructuralSurfaceMember : IHasEdgeIndex
    {
        StructuralSurfaceMember Member2D { get; }
    }

    /// <summary>
    /// A start and end point on a curve, either relative (0..1) or absolute; only the pair that
    /// matches <see cref="CoordinateDefinition"/> is set.
    /// </summary>
    public interface IHasCoordinateDefinition
    {
        CoordinateDefinition CoordinateDefinition { get; set; }
        double? StartPointRelative { get; set; }
        double? EndPointRelative { get; set; }
        Length? StartPointAbsolute { get; set; }
        Length? EndPointAbsolute { get; set; }
    }

    /// <summary>Where on a beam a point action sits, and how it repeats.</summary>
    public interface IHasPointStructuralActionOnBeam
    {
        Origin Origin { get; set; }
        Extent Extent { get; set; }
        CoordinateDefinition CoordinateDefinition { get; set; }
        int Repeat { get; set; }
        double? RelativePositionX { get; set; }
        double? RelativeDeltaX { get; set; }
        Length? AbsolutePositionX { get; set; }
        Length? AbsoluteDeltaX { get; set; }
    }

    public static class PointStructuralActionOnBeamExtensions
    {
        /// <summary>The position as one number: relative, or absolute in meters.</summary>
        public static double GetPosition(this IHasPointStructuralActionOnBeam action)
            => action.CoordinateDefinition == CoordinateDefinition.Relative
                ? action.RelativePositionX ?? 0
                : action.AbsolutePositionX?.Meters ?? 0;

        /// <summary>The distance between repeated actions as one number: relative, or absolute in meters.</summary>
        public static double GetDeltaX(this IHasPointStructuralActionOnBeam action)
            => action.CoordinateDefinition == CoordinateDefinition.Relative
                ? action.RelativeDeltaX ?? 0
                : action.AbsoluteDeltaX?.Meters ?? 0;
    }

    public interface IHasTranslationConstraints<T>
    {
        Constraint<T> TranslationX { get; set; }
        Constraint<T> TranslationY { get; set; }
        Constraint<T> TranslationZ { get; set; }
    }

    public interface IHasRotationalConstraints<T>
    {
        Constraint<T> RotationX { get; set; }
        Constraint<T> RotationY { get; set; }
        Constraint<T> RotationZ { get; set; }
    }

    /// <summary>A load along an axis, or angled along a direction vector.</summary>
    public interface IHasLoadDirectionVector<T> where T : struct
    {
        ActionDirection Direction { get; set; }
        T? DirectionVectorX { get; set; }
        T? DirectionVectorY { get; set; }
        T? DirectionVectorZ { get; set; }
    }

    /// <summary>An angled load with a vector at its start and one at its end.</summary>
    public interface IHasTwoLoadDirectionVectors<T> : IHasLoadDirectionVector<T> where T : struct
    {
        T? DirectionVectorX2 { get; set; }
        T? DirectionVectorY2 { get; set; }
        T? DirectionVectorZ2 { get; set; }
    }

    /// <summary>The effective widths of a rib, as numbers or as lengths.</summary>
    public interface IHasRibWidth
    {
        RibShape Position { get; set; }
        RibWidth EffectiveWidth { get; set; }
        double? WidthLeftForCheck { get; set; }
        double? WidthRightForCheck { get; set; }
        double? WidthLeftForForces { get; set; }
        double? WidthRightForForces { get; set; }
        Length? WidthLeftForCheckLength { get; set; }
        Length? WidthRightForCheckLength { get; set; }
        Length? WidthLeftForForcesLength { get; set; }
        Length? WidthRightForForcesLength { get; set; }
    }

    /// <summary>A result row of the analysis model.</summary>
    public interface IResultAnalysisObject : IAnalysisObject
    {
    }

    /// <summary>What a point action acts on.</summary>
    public interface IPointStructuralReference
    {
    }

    /// <summary>What a curve action acts on.</summary>
    public interface ICurveStructuralReference
    {
    }
}

namespace ModelExchanger.AnalysisDataModel.Interfaces.Action
{
    /// <summary>An action (load) of a load case.</summary>
    public interface IStructuralAction : IAnalysisObject
    {
        StructuralLoadCase LoadCase { get; }
    }
}
