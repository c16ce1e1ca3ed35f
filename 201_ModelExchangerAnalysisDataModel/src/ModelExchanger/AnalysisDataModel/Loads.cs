using System;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure;
using ModelExchanger.AnalysisDataModel.AbstractBases.ActionAbstracts;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using UnitsNet;

namespace ModelExchanger.AnalysisDataModel.AbstractBases.ActionAbstracts
{
    using ModelExchanger.AnalysisDataModel.Interfaces.Action;
    using ModelExchanger.AnalysisDataModel.Loads;

    /// <summary>An action of a load case.</summary>
    public abstract class StructuralActionBase : StructuralAnalysisObjectBase, IStructuralAction
    {
        protected StructuralActionBase()
        {
        }

        protected StructuralActionBase(Guid id, string name, StructuralLoadCase loadCase) : base(id, name)
        {
            this.LoadCase = loadCase;
        }

        public StructuralLoadCase LoadCase { get; set; }
    }
}

namespace ModelExchanger.AnalysisDataModel.Loads
{
    public class StructuralLoadGroup : StructuralAnalysisObjectBase
    {
        public StructuralLoadGroup()
        {
        }

        public StructuralLoadGroup(Guid id, string name, LoadGroupType loadGroupType) : base(id, name)
        {
            this.LoadGroupType = loadGroupType;
        }

        public LoadGroupType LoadGroupType { get; set; }

        /// <summary>The load category; only variable groups have one.</summary>
        public FlexibleEnum<Load> Load { get; set; }
    }

    public class StructuralLoadCase : StructuralAnalysisObjectBase
    {
        public StructuralLoadCase()
        {
        }

        public StructuralLoadCase(Guid id, string name, ActionType actionType, StructuralLoadGroup loadGroup, LoadCaseType loadType) : base(id, name)
        {
            this.ActionType = actionType;
            this.LoadGroup = loadGroup;
            this.LoadType = loadType;
        }

        public string Description { get; set; }
        public ActionType ActionType { get; set; }
        public StructuralLoadGroup LoadGroup { get; set; }
        public LoadCaseType LoadType { get; set; }

        /// <summary>Only variable load cases have a duration.</summary>
        public Enums.Duration? Duration { get; set; }
    }

    public class StructuralLoadCombination : StructuralAnalysisObjectBase
    {
        public StructuralLoadCombination()
        {
        }

        public StructuralLoadCombination(Guid id, string name, LoadCaseCombinationCategory category, IEnumerable<StructuralLoadCombinationData> data) : base(id, name)
        {
            this.Category = category;
            this.Data = data?.ToArray();
        }

        public LoadCaseCombinationCategory Category { get; set; }
        public IReadOnlyList<StructuralLoadCombinationData> Data { get; set; }
        public string Description { get; set; }
        public string NationalStandard { get; set; }
        public LoadCaseCombinationType Type { get; set; }
    }

    /// <summary>A point action (force or moment) with a value along a direction.</summary>
    public abstract class StructuralPointLoadBase<TValue, TDirection> : StructuralActionBase
        where TValue : struct
        where TDirection : struct, Enum
    {
        protected StructuralPointLoadBase()
        {
        }

        protected StructuralPointLoadBase(Guid id, string name, TValue value, StructuralLoadCase loadCase) : base(id, name, loadCase)
        {
            this.Value = value;
        }

        public TValue Value { get; set; }
        public TDirection Direction { get; set; }
        public CoordinateSystem CoordinateSystem { get; set; }
    }

    public class StructuralPointAction<TReference> : StructuralPointLoadBase<Force, ActionDirection>, IHasLoadDirectionVector<Force>
        where TReference : class, IPointStructuralReference
    {
        public StructuralPointAction()
        {
        }

        public StructuralPointAction(Guid id, string name, Force value, StructuralLoadCase loadCase, PointForceAction forceAction, TReference structuralReference)
            : base(id, name, value, loadCase)
        {
            this.ForceAction = forceAction;
            this.StructuralReference = structuralReference;
        }

        public PointForceAction ForceAction { get; set; }
        public TReference StructuralReference { get; set; }
        public Force? DirectionVectorX { get; set; }
        public Force? DirectionVectorY { get; set; }
        public Force? DirectionVectorZ { get; set; }
    }

    public class StructuralPointMoment<TReference> : StructuralPointLoadBase<Torque, MomentDirection>
        where TReference : class, IPointStructuralReference
    {
        public PointForceAction ForceAction { get; set; }
        public TReference StructuralReference { get; set; }
    }

    /// <summary>A point force anywhere in space, acting on what lies there.</summary>
    public class StructuralPointActionFree : StructuralActionBase, IHasLoadDirectionVector<Force>
    {
        public StructuralPointActionFree()
        {
        }

        public StructuralPointActionFree(Guid id, string name, StructuralLoadCase loadCase, Force value, UnitsNet.Length x, UnitsNet.Length y, UnitsNet.Length z)
            : base(id, name, loadCase)
        {
            this.Value = value;
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public Force Value { get; set; }
        public UnitsNet.Length X { get; set; }
        public UnitsNet.Length Y { get; set; }
        public UnitsNet.Length Z { get; set; }
        public ActionDirection Direction { get; set; }
        public CoordinateSystem CoordinateSystem { get; set; }
        public Validity Validity { get; set; }
        public UnitsNet.Length? ValidityFrom { get; set; }
        public UnitsNet.Length? ValidityTo { get; set; }
        public Force? DirectionVectorX { get; set; }
        public Force? DirectionVectorY { get; set; }
        public Force? DirectionVectorZ { get; set; }
    }

    /// <summary>A curve action: a value at the start and the end of a part of a curve.</summary>
    public abstract class StructuralCurveActionAbstract<TDirection, TValue> : StructuralActionBase, IHasCoordinateDefinition
        where TDirection : Enum
        where TValue : struct, IQuantity
    {
        protected StructuralCurveActionAbstract()
        {
        }

        protected StructuralCurveActionAbstract(Guid id, string name, CurveForceAction forceAction, TValue value1, StructuralLoadCase loadCase)
            : base(id, name, loadCase)
        {
            this.ForceAction = forceAction;
            this.Value1 = value1;
            this.StartPointRelative = 0;
            this.EndPointRelative = 1;
            this.CoordinateDefinition = CoordinateDefinition.Relative;
        }

        public CurveForceAction ForceAction { get; set; }
        public TDirection Direction { get; set; }
        public CurveDistribution Distribution { get; set; }
        public TValue Value1 { get; set; }
        public TValue? Value2 { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public CoordinateSystem CoordinateSystem { get; set; }
        public Origin Origin { get; set; }
        public Location Location { get; set; }
        public double? StartPointRelative { get; set; }
        public double? EndPointRelative { get; set; }
        public UnitsNet.Length? StartPointAbsolute { get; set; }
        public UnitsNet.Length? EndPointAbsolute { get; set; }
        public UnitsNet.Length? EccentricityEy { get; set; }
        public UnitsNet.Length? EccentricityEz { get; set; }
    }

    public class StructuralCurveAction<TReference> : StructuralCurveActionAbstract<ActionDirection, ForcePerLength>, IHasTwoLoadDirectionVectors<ForcePerLength>
        where TReference : class, ICurveStructuralReference
    {
        public StructuralCurveAction()
        {
        }

        public StructuralCurveAction(Guid id, string name, CurveForceAction forceAction, ForcePerLength value1, StructuralLoadCase loadCase, TReference structuralReference)
            : base(id, name, forceAction, value1, loadCase)
        {
            this.StructuralReference = structuralReference;
        }

        public TReference StructuralReference { get; set; }
        public ForcePerLength? DirectionVectorX { get; set; }
        public ForcePerLength? DirectionVectorY { get; set; }
        public ForcePerLength? DirectionVectorZ { get; set; }
        public ForcePerLength? DirectionVectorX2 { get; set; }
        public ForcePerLength? DirectionVectorY2 { get; set; }
        public ForcePerLength? DirectionVectorZ2 { get; set; }
    }

    public class StructuralCurveMoment<TReference> : StructuralCurveActionAbstract<MomentDirection, TorquePerLength>
        where TReference : class, ICurveStructuralReference
    {
        public TReference StructuralReference { get; set; }
    }

    /// <summary>A line load anywhere in space.</summary>
    public class StructuralCurveActionFree : StructuralActionBase, IHasTwoLoadDirectionVectors<ForcePerLength>
    {
        public ForcePerLength Value1 { get; set; }
        public ForcePerLength? Value2 { get; set; }
        public CurveDistribution Distribution { get; set; }
        public ActionDirection Direction { get; set; }
        public CoordinateSystem CoordinateSystem { get; set; }
        public ForcePerLength? DirectionVectorX { get; set; }
        public ForcePerLength? DirectionVectorY { get; set; }
        public ForcePerLength? DirectionVectorZ { get; set; }
        public ForcePerLength? DirectionVectorX2 { get; set; }
        public ForcePerLength? DirectionVectorY2 { get; set; }
        public ForcePerLength? DirectionVectorZ2 { get; set; }
    }

    /// <summary>A temperature load on a beam or rib.</summary>
    public class StructuralCurveActionThermal : StructuralActionBase, IHasCoordinateDefinition
    {
        public StructuralCurveMember Member { get; set; }
        public StructuralCurveMemberRib MemberRib { get; set; }
        public TemperatureVariation Variation { get; set; }
        public Temperature? DeltaT { get; set; }
        public Temperature? TempL { get; set; }
        public Temperature? TempR { get; set; }
        public Temperature? TempT { get; set; }
        public Temperature? TempB { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public double? StartPointRelative { get; set; }
        public double? EndPointRelative { get; set; }
        public UnitsNet.Length? StartPointAbsolute { get; set; }
        public UnitsNet.Length? EndPointAbsolute { get; set; }
    }

    /// <summary>A pressure on a surface, a region of it, or through a load panel.</summary>
    public class StructuralSurfaceAction : StructuralActionBase
    {
        public StructuralSurfaceAction()
        {
        }

        public StructuralSurfaceAction(Guid id, string name, Pressure value, StructuralSurfaceMember member2D, StructuralLoadCase loadCase)
            : base(id, name, loadCase)
        {
            this.Value = value;
            this.Member2DReference = member2D;
        }

        public Pressure Value { get; set; }
        public ActionDirection Direction { get; set; }
        public CoordinateSystem CoordinateSystem { get; set; }
        public Location Location { get; set; }
        public StructuralSurfaceMember Member2DReference { get; set; }
        public StructuralSurfaceMemberRegion Member2DRegionReference { get; set; }
        public StructuralSurfaceActionDistribution Member2DDistributionReference { get; set; }

        /// <summary>The action this one was generated from, if any.</summary>
        public Guid? ParentId { get; set; }
    }

    /// <summary>A surface load anywhere in space.</summary>
    public class StructuralSurfaceActionFree : StructuralActionBase
    {
        public ActionDirection Direction { get; set; }
        public CoordinateSystem CoordinateSystem { get; set; }
        public Location Location { get; set; }
    }

    /// <summary>A temperature load on a surface or region.</summary>
    public class StructuralSurfaceActionThermal : StructuralActionBase
    {
        public StructuralSurfaceMember Member2D { get; set; }
        public StructuralSurfaceMemberRegion Member2DRegion { get; set; }
        public TemperatureVariation Variation { get; set; }
        public Temperature Value1 { get; set; }
        public Temperature? Value2 { get; set; }
    }

    /// <summary>A load panel that passes surface loads to beams.</summary>
    public class StructuralSurfaceActionDistribution : StructuralAnalysisObjectBase
    {
        public IReadOnlyList<Curve<StructuralPointConnection>> Edges { get; set; }
        public IReadOnlyList<StructuralCurveMember> Members1D { get; set; }
        public SurfaceActionDistributionType Type { get; set; }
        public SurfaceActionDistributionTo DistributionTo { get; set; }
        public LCSAdjustment<Member2DLCSType> LCSAdjustment { get; set; }
    }
}
