namespace ModelExchanger.AnalysisDataModel.Enums
{
    // The enums of the analysis data model. Numeric values are part of the exchange: the automation
    // layer (TORTETRA.OpenAPI) casts its own enums to these by value.

    public enum MaterialType { Concrete, Steel, Timber, Aluminium, Masonry, Other }

    public enum CrossSectionType { Parametric, Manufactured, Compound, Combination, General, GeneralSection }

    public enum FormCode { Unknown, ISection, RectangularHollowSection, CircularHollowSection, LSection, ChannelSection, TSection, RectangleSection, CircleSection }

    public enum DescriptionId { Unknown, N1, IPE, HEA, HEB, HEM, UPE, UPN, CHS, RHS, SHS }

    public enum ProfileLibraryId { Rectangle, Circle, ISection, TSection, LSection, Tube, CompositeTrapeze, CompositeHaunchedCIsection, CompositeHaunchedDoubleT }

    public enum Member1DType { Beam, Column, GableColumn, SecondaryColumn, Rafter, Purlin, RoofBracing, WallBracing, GirtOrRail, Truss, Joist, Other }

    public enum Member2DType { NotSpecified, Plate, Wall, Shell, SeparatedReinforcement }

    public enum Member2DBehaviour { Isotropic, Orthotropic, MembraneAction }

    public enum CurveBehaviour { Linear, TensionOnly, CompressionOnly }

    public enum CurveAlignment { Centre, Top, Bottom, Left, Right, TopLeft, TopRight, BottomLeft, BottomRight }

    public enum CurveGeometricalShape { Line, Arc, Circle3Points, CircleCenterPoint, Circle, Parabola, Ellipse, Elliptical, BSpline, Polyline, Unknown }

    public enum CurveLCSType { Y, Z, GlobalX, GlobalY, GlobalZ, General }

    public enum Member2DLCSType { principal, Vector, SecondLocalCoordinateSystem, General }

    public enum CadBeamEccTypeTag { ConstantBegin, Variable }

    public enum ConstraintType { Free, Fixed, Flexible, FlexibleTensionOnly, FlexibleCompressionOnly, Nonlinear, ElasticLine, RigidTensionOnly, RigidCompressionOnly }

    public enum BoundaryNodeCondition { Hinge, Join, StiffZone }

    public enum CrossLinkType { Hinge, Join, StiffZone }

    public enum CrossLinkStiffType { Fixed, Free, ElasticLine }

    public enum CrossLinkLibType { No, Yes }

    public enum CoordinateDefinition { Absolute, Relative }

    public enum CoordinateSystem { Global, Local }

    public enum Origin { FromStart, FromEnd }

    public enum Extent { Full, Span }

    public enum LocalCoordinateSystem { Global, Local }

    public enum CalculationControl { AllElements, OnlyMissing }

    public enum ActionType { Permanent, Variable, Accidental }

    public enum Duration { Long, Medium, Short, Instantaneous }

    public enum LoadGroupType { Permanent, Variable, Accidental, Seismic }

    public enum LoadCaseType { SelfWeight, Others, Prestress, Dynamic, Static, Temperature, WindLoad, SnowLoad, Maintenance, FireLoad, Moving, Seismic, StandardLoadType }

    public enum Load { Domestic, Offices, Areas, Shopping, Storage, Vehicles, Roofs, Snow, Wind, Temperature, Other }

    public enum LoadCaseCombinationCategory { AccordingNationalStandard, UltimateLimitState, ServiceabilityLimitState, NonlinearUltimateLimitState, NonlinearServiceabilityLimitState }

    public enum LoadCaseCombinationType { LinearAdd, Envelope, Nonlinear }

    public enum ActionDirection { X, Y, Z, Angled }

    public enum MomentDirection { Mx, My, Mz }

    public enum ActionLoadType { Force, PressureLinear, PressureLinearByProjection, Temperature }

    public enum CurveDistribution { Uniform, Trapez }

    public enum CurveForceAction { OnBeam, OnEdge, PointForce, Distributed, DistributedOpening, DistributedSubregion, Moment, MomentOnOpeningEdge, MomentOnSubregionEdge, GlobalDirection, GlobalLocation, Local }

    public enum PointForceAction { InNode, OnBeam, Force, NotSet, NotAvaliable }

    public enum Location { Length, Projection }

    public enum Validity { All, ZOnly, ZEqualsZero, ZPositive, ZNegative }

    public enum TemperatureVariation { Constant, Linear }

    public enum SurfaceActionDistributionType { System, Panel, PanelLaplace }

    public enum SurfaceActionDistributionTo { Global, UserLCS, DistibutionPlane }

    public enum StructuralEdgeConnectionType { Standard, Opening, Region }

    public enum RibShape { Blade, TSymaetric, Top, Bottom, Upside_Down_T }

    public enum RibWidth { Number, Length }

    public enum LoadPanelsTypeSurfaceActionDistribution { System, Load_Transfer, Load_Transfer_Laplace }

    public enum LoadDirectionSurfaceActionDistribution { Global, Local, Projection }

    public enum TypeSelectionSurfaceActionDistribution { All, Manual }

    /// <summary>Other names of <see cref="CoordinateDefinition"/> values used by curve actions.</summary>
    public static class CurveLengthType
    {
        public const CoordinateDefinition RelativeLength = CoordinateDefinition.Relative;
        public const CoordinateDefinition AbsoluteLength = CoordinateDefinition.Absolute;
    }
}

namespace ModelExchanger.AnalysisDataModel.Building.Reinforcement
{
    using ModelExchanger.AnalysisDataModel.Enums;

    /// <summary>Coordinate definition values under the names used by reinforcement and edge connections.</summary>
    public static class CoordinateEnum
    {
        public const CoordinateDefinition TRelative = CoordinateDefinition.Relative;
        public const CoordinateDefinition TAbsolute = CoordinateDefinition.Absolute;
    }
}
