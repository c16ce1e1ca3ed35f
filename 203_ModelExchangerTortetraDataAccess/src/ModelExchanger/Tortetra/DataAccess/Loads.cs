using System;
using System.Collections.Generic;
using CSInfrastructure;
using CSInfrastructure.Helpers;
using DataModelDataAccess.Interfaces;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Curves;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using UnitsNet;

namespace ModelExchanger.Tortetra.DataAccess.Models.Loads
{
    public class SenStructuralLoadGroup : SenBaseElement
    {
        public LoadGroupType LoadGroupType { get; set; }
        public FlexibleEnum<Load> Load { get; set; }
    }

    [DependsOn(typeof(SenStructuralLoadGroup))]
    public class SenStructuralLoadCase : SenBaseElement
    {
        public string Description { get; set; }
        public SenStructuralLoadGroup LoadGroup { get; set; }
        public ActionType ActionType { get; set; }
        public LoadCaseType LoadType { get; set; }
        public AnalysisDataModel.Enums.Duration Duration { get; set; }
    }

    /// <summary>One load case of a combination with its factors.</summary>
    public class StructuralLoadCombinationDataBase<TLoadCase>
    {
        public StructuralLoadCombinationDataBase(TLoadCase loadCase, double factor, double multiplier)
        {
            this.LoadCase = loadCase;
            this.Factor = factor;
            this.Multiplier = multiplier;
        }

        public TLoadCase LoadCase { get; }
        public double Factor { get; }
        public double Multiplier { get; }
    }

    [DependsOn(typeof(SenStructuralLoadCase))]
    public class SenStructuralLoadCombination : SenBaseElement
    {
        public LoadCaseCombinationCategory Category { get; set; }
        public List<StructuralLoadCombinationDataBase<SenStructuralLoadCase>> Combinations { get; set; } = new List<StructuralLoadCombinationDataBase<SenStructuralLoadCase>>();
        public string Description { get; set; }
        public string NationalStandard { get; set; }
        public LoadCaseCombinationType Type { get; set; }
    }

    /// <summary>The rotations (radians) that turn an axis load into the angled load it came from.</summary>
    public class LoadAngleImport
    {
        public bool IsValid { get; set; }
        public double Rx { get; set; }
        public double Ry { get; set; }
        public double Rz { get; set; }
    }

    /// <summary>An angled load as the program writes it: its direction vector (N or N/m).</summary>
    public class LoadAngleExport
    {
        public bool IsValid { get; set; }
        public double DirectionVectorX { get; set; }
        public double DirectionVectorY { get; set; }
        public double DirectionVectorZ { get; set; }
    }

    /// <summary>A point force (N).</summary>
    [DependsOn(typeof(SenStructuralLoadCase))]
    public abstract class SenStructuralPointActionBase : SenBaseElement, ISenHasPointLoadDirectionVector
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public double Value { get; set; }
        public ActionDirection Direction { get; set; }
        public string LoadAngle { get; set; }
        public LoadAngleImport LoadAngleImport { get; set; } = new LoadAngleImport();
        public LoadAngleExport LoadAngleExport { get; set; } = new LoadAngleExport();
    }

    [DependsOn(typeof(SenStructuralPointConnection))]
    public class SenStructuralPointActionOnNode : SenStructuralPointActionBase
    {
        public SenStructuralPointConnection StructuralReference { get; set; }
    }

    [DependsOn(typeof(SenStructuralCurveMember))]
    public class SenStructuralPointActionOnBeam : SenStructuralPointActionBase, IHasSenPointStructuralActionOnBeam
    {
        public SenStructuralCurveMember ReferenceMember { get; set; }
        public Origin Origin { get; set; }
        public Extent Extent { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public int Repeat { get; set; }
        public double Position { get; set; }
        public double DeltaX { get; set; }
    }

    /// <summary>A point moment (N·m) in a node.</summary>
    [DependsOn(typeof(SenStructuralLoadCase), typeof(SenStructuralPointConnection))]
    public class SenStructuralPointMomentOnNode : SenBaseElement
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public SenStructuralPointConnection StructuralReference { get; set; }
        public double Value { get; set; }
        public MomentDirection Direction { get; set; }
    }

    [DependsOn(typeof(SenStructuralLoadCase), typeof(SenStructuralCurveMember))]
    public class SenStructuralPointMomentOnBeam : SenBaseElement, IHasSenPointStructuralActionOnBeam
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public SenStructuralCurveMember ReferenceMember { get; set; }
        public double Value { get; set; }
        public MomentDirection Direction { get; set; }
        public Origin Origin { get; set; }
        public Extent Extent { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public int Repeat { get; set; }
        public double Position { get; set; }
        public double DeltaX { get; set; }
    }

    /// <summary>A free point force; position in meters.</summary>
    [DependsOn(typeof(SenStructuralLoadCase))]
    public class SenStructuralPointActionFree : SenBaseElement
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public double Value { get; set; }
        public ActionDirection Direction { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public Validity Validity { get; set; }
        public double? ValidityFrom { get; set; }
        public double? ValidityTo { get; set; }
        public double DirectionVectorX { get; set; }
        public double DirectionVectorY { get; set; }
        public double DirectionVectorZ { get; set; }
    }

    /// <summary>A line force (N/m) between two points of a curve (relative, or in meters).</summary>
    [DependsOn(typeof(SenStructuralLoadCase))]
    public abstract class SenStructuralCurveActionBase : SenBaseElement, ISenHasTwoLoadDirectionVectors, IHasSenCoordinateDefinition
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }
        public ActionDirection Direction { get; set; }
        public CurveDistribution Distribution { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public Origin Origin { get; set; }
        public Location Location { get; set; }
        public double StartPoint { get; set; }
        public double EndPoint { get; set; }
        public double EccentricityEy { get; set; }
        public double EccentricityEz { get; set; }
        public string LoadAngle { get; set; }
        public LoadAngleImport LoadAngleImport { get; set; } = new LoadAngleImport();
        public LoadAngleExport LoadAngleExport1st { get; set; } = new LoadAngleExport();
        public LoadAngleExport LoadAngleExport2nd { get; set; } = new LoadAngleExport();
    }

    [DependsOn(typeof(SenStructuralCurveMember))]
    public class SenStructuralCurveActionOnBeam : SenStructuralCurveActionBase
    {
        public SenStructuralCurveMember ReferenceMember { get; set; }
    }

    [DependsOn(typeof(SenStructuralCurveMemberRib))]
    public class SenStructuralCurveActionOnRib : SenStructuralCurveActionBase
    {
        public SenStructuralCurveMemberRib ReferenceMember { get; set; }
    }

    /// <summary>A line moment (N·m/m).</summary>
    [DependsOn(typeof(SenStructuralLoadCase))]
    public abstract class SenStructuralCurveMomentBase : SenBaseElement, IHasSenCoordinateDefinition
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }
        public MomentDirection Direction { get; set; }
        public CurveDistribution Distribution { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public double StartPoint { get; set; }
        public double EndPoint { get; set; }
        public double EccentricityEy { get; set; }
        public double EccentricityEz { get; set; }
    }

    [DependsOn(typeof(SenStructuralCurveMember))]
    public class SenStructuralCurveActionMomentOnBeam : SenStructuralCurveMomentBase
    {
        public SenStructuralCurveMember ReferenceMember { get; set; }
    }

    [DependsOn(typeof(SenStructuralCurveMemberRib))]
    public class SenStructuralCurveActionMomentOnRib : SenStructuralCurveMomentBase
    {
        public SenStructuralCurveMemberRib ReferenceMember { get; set; }
    }

    /// <summary>A line action on an edge of a slab, an opening or a region (one-based edge number).</summary>
    [DependsOn(typeof(SenStructuralLoadCase), typeof(SenStructuralSurfaceMember), typeof(SenStructuralSurfaceMemberOpening),
        typeof(SenStructuralSurfaceMemberRegion), typeof(SenStructuralCurveEdge))]
    public abstract class SenStructuralCurveActionOnSlabEdgeBase : SenBaseElement, IHasSenCoordinateDefinition
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public SenStructuralSurfaceMember Surface { get; set; }
        public SenStructuralSurfaceMemberOpening Opening { get; set; }
        public SenStructuralSurfaceMemberRegion Region { get; set; }
        public SenStructuralCurveEdge InternalEdge { get; set; }
        public int Edge { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }
        public CurveDistribution Distribution { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public double StartPoint { get; set; }
        public double EndPoint { get; set; }
        public double EccentricityEy { get; set; }
        public double EccentricityEz { get; set; }
    }

    public class SenStructuralCurveActionOnSlabEdge : SenStructuralCurveActionOnSlabEdgeBase
    {
        /// <summary>The analysis-model type all slab edge forces derive from.</summary>
        public static Type AdmParentType { get; } = typeof(StructuralCurveActionAbstract<ActionDirection, ForcePerLength>);

        /// <summary>The analysis-model types that become this one.</summary>
        public static ISet<Type> AdmTypes { get; } = new HashSet<Type>
        {
            typeof(StructuralCurveAction<CurveStructuralReferenceOnEdge>),
            typeof(StructuralCurveAction<CurveStructuralReferenceOnOpeningEdge>),
            typeof(StructuralCurveAction<CurveStructuralReferenceOnSubregionEdge>)
        };

        public ActionDirection Direction { get; set; }
    }

    public class SenStructuralCurveActionMomentOnSlabEdge : SenStructuralCurveActionOnSlabEdgeBase
    {
        public static Type AdmParentType { get; } = typeof(StructuralCurveActionAbstract<MomentDirection, TorquePerLength>);

        public static ISet<Type> AdmTypes { get; } = new HashSet<Type>
        {
            typeof(StructuralCurveMoment<CurveStructuralReferenceOnEdge>),
            typeof(StructuralCurveMoment<CurveStructuralReferenceOnOpeningEdge>),
            typeof(StructuralCurveMoment<CurveStructuralReferenceOnSubregionEdge>)
        };

        public MomentDirection Direction { get; set; }
    }

    /// <summary>A free line force (N/m).</summary>
    [DependsOn(typeof(SenStructuralLoadCase))]
    public class SenStructuralCurveActionFree : SenBaseElement
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }
        public CurveDistribution Distribution { get; set; }
        public ActionDirection Direction { get; set; }
        public double DirectionVectorX { get; set; }
        public double DirectionVectorY { get; set; }
        public double DirectionVectorZ { get; set; }
        public double DirectionVectorX2 { get; set; }
        public double DirectionVectorY2 { get; set; }
        public double DirectionVectorZ2 { get; set; }
    }

    /// <summary>A temperature load (°C) on a beam or rib.</summary>
    [DependsOn(typeof(SenStructuralLoadCase), typeof(SenStructuralCurveMember), typeof(SenStructuralCurveMemberRib))]
    public class SenStructuralCurveActionThermal : SenBaseElement, IHasSenCoordinateDefinition
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public SenStructuralCurveMember Member { get; set; }
        public SenStructuralCurveMemberRib MemberRib { get; set; }
        public int ForceAction { get; set; }
        public TemperatureVariation Variation { get; set; }
        public double DeltaT { get; set; }
        public double TempL { get; set; }
        public double TempR { get; set; }
        public double TempT { get; set; }
        public double TempB { get; set; }
        public CoordinateDefinition CoordinateDefinition { get; set; }
        public double StartPoint { get; set; }
        public double EndPoint { get; set; }
    }

    /// <summary>A pressure (N/m²) on a surface, a region or a load panel.</summary>
    [DependsOn(typeof(SenStructuralLoadCase), typeof(SenStructuralSurfaceMember), typeof(SenStructuralSurfaceMemberRegion), typeof(SenStructuralSurfaceActionDistribution))]
    public class SenStructuralSurfaceAction : SenBaseElement
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public double Value { get; set; }
        public ActionDirection Direction { get; set; }
        public SenStructuralSurfaceMember Member2DReference { get; set; }
        public SenStructuralSurfaceMemberRegion Member2DRegionReference { get; set; }
        public SenStructuralSurfaceActionDistribution Member2DDistributionReference { get; set; }
    }

    [DependsOn(typeof(SenStructuralLoadCase))]
    public class SenStructuralSurfaceActionFree : SenBaseElement
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public ActionDirection Direction { get; set; }
        public int Distribution { get; set; }
    }

    /// <summary>A temperature load (°C) on a surface or region.</summary>
    [DependsOn(typeof(SenStructuralLoadCase), typeof(SenStructuralSurfaceMember), typeof(SenStructuralSurfaceMemberRegion))]
    public class SenStructuralSurfaceActionThermal : SenBaseElement
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public SenStructuralSurfaceMember Member2D { get; set; }
        public SenStructuralSurfaceMemberRegion Member2DRegion { get; set; }
        public TemperatureVariation Variation { get; set; }
        public double Value1 { get; set; }
        public double DeltaZTop { get; set; }
        public double DeltaZBottom { get; set; }
    }

    /// <summary>A surface load the program generated from another load (for example wind on a panel).</summary>
    [DependsOn(typeof(SenStructuralLoadCase), typeof(SenStructuralSurfaceMember))]
    public class SenStructuralGeneratedSurfaceAction : SenBaseElement
    {
        public SenStructuralLoadCase LoadCase { get; set; }
        public SenStructuralSurfaceMember Member2D { get; set; }
        public ActionLoadType Type { get; set; }
        public ActionDirection Direction { get; set; }

        /// <summary>Pressure in N/m² of a plain load.</summary>
        public double Q { get; set; }

        /// <summary>Pressure in N/m² of a linear pressure load.</summary>
        public double Coeff1 { get; set; }
    }
}

namespace ModelExchanger.Tortetra.DataAccess.Models.Results.TwoD
{
    /// <summary>
    /// Internal forces at one point of an edge of a surface's finite-element mesh. The name is
    /// "surface name/edge", the index orders the points of one edge; values in N/m and N·m/m,
    /// position in meters.
    /// </summary>
    public class SenInternalForcesOn2DEdge : ISenResult
    {
        public string Name { get; set; }
        public int Index { get; set; }

        /// <summary>Name of the load case.</summary>
        public string LoadCase { get; set; }

        public double PosX { get; set; }
        public double PosY { get; set; }
        public double PosZ { get; set; }
        public double Nx { get; set; }
        public double Ny { get; set; }
        public double Nxy { get; set; }
        public double Mx { get; set; }
        public double My { get; set; }
        public double Mxy { get; set; }
        public double Vx { get; set; }
        public double Vy { get; set; }
    }
}
