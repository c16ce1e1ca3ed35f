using System;
using GALVENO.Common;

namespace GALVENO.Services.Concrete.SectionModel
{
    /// <summary>
    /// Kind of a component of a section model; flags, so that a set of kinds is one value
    /// (CssCompModelAttributeHelper.IsSubset).
    /// </summary>
    [Flags]
    public enum CssCompModelAttribute
    {
        Concrete = 1,
        Tendon = 2,
        ReinforcementBar = 4,
        Stirrup = 8,
        PolygonReinforcementBar = 16,
        Steel = 32,
        CssDefinition = 64,
        Bar = ReinforcementBar | PolygonReinforcementBar | Tendon,
        Section = Concrete | Tendon | ReinforcementBar | Stirrup | PolygonReinforcementBar | Steel
    }

    /// <summary>
    /// Kind of a tendon of a section model.
    /// </summary>
    public enum CssTendonModelAttribute
    {
        PreTensioned,
        PostTensionedBonded,
        PostTensionedUnbonded
    }

    /// <summary>
    /// Role of a reinforcement component (bar, or a hole or notch of a slab).
    /// </summary>
    public enum ReinforcementAttribute
    {
        Longitudinal,
        Tensile,
        Hole,
        Notch
    }

    /// <summary>
    /// How a component is loaded when characteristics are worked out.
    /// </summary>
    public enum ComponentLoading
    {
        NotUsed,
        AxialForce
    }

    /// <summary>
    /// How the characteristics of a section relate to its planes of deformation.
    /// </summary>
    public enum CssCharacteristicsRelation
    {
        SamePlaneOrientation,
        SameNeutralAxis
    }

    /// <summary>
    /// Kind of characteristics of a section model.
    /// </summary>
    public enum TypeOfCharacteristics
    {
        isStiffness,
        isCharacteristics
    }

    /// <summary>
    /// Which components of a section model are taken.
    /// </summary>
    public enum ModelCompSelection
    {
        FullModel,
        ConcreteOnly
    }

    /// <summary>
    /// Material diagram parameters of concrete a section model is built with.
    /// </summary>
    public interface IMatDiagramConcreteParam
    {
    }

    /// <summary>
    /// Time axis of a component (the times its history is kept at).
    /// </summary>
    public interface ITimeAxis
    {
        /// <summary>
        /// Tells whether a permanent load acts on the time axis before the age of 28 days.
        /// </summary>
        bool IsAnyPermanentLoadBefore28Days();
    }

    /// <summary>
    /// Model of a reinforced section for the calculations.
    /// </summary>
    public interface IReinforcedSectModel
    {
    }

    /// <summary>
    /// Polygon component (concrete, steel) of a section model.
    /// </summary>
    public interface ICssPolygonCompModel : ISectCompModel
    {
    }
}
