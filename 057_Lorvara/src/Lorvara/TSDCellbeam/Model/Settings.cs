/*
 * Declares only enumerations for a cellbeam design model: category of loaded area, steel grade,
 * limit state, load source and type, profile, slab, stud, and validation check and message kinds.
 * No logic links them here, and each value comes from member order or an explicit number.
 */
namespace Lorvara.TSDCellbeam.Model
{
    public enum LorvaraECCategoryOfLoadedArea
    {
        /// <summary>
        /// Undefined is last, so it equals 10, and the zero default of an unassigned field is
        /// CategoryA, not Undefined.
        /// </summary>
        CategoryA, CategoryB, CategoryC, CategoryD, CategoryE, CategoryF, CategoryG, CategoryH, CategoryI, CategoryK, Undefined
    }

    public enum LorvaraElongatationType
    {
        TwoCells, ThreeCells
    }

    public enum LorvaraGrade
    {
        S275, S355, S460
    }

    public enum LorvaraLimitState
    {
        Ultimate, Serviceability
    }

    public enum LorvaraLoadSource
    {
        /// <summary>
        /// Members take implicit values from their position, so inserting or reordering any name
        /// shifts the number of every later member; the trailing comma after PcuWeight is legal C#.
        /// </summary>
        Any, Variable, Permanent, Dead, SuperImposedDead, Live, Construction, Snow, Wind, WindDown, WindUp, AreaLoad,
        BeamLoad, AdditionalLoad, EndForce,
        AdditionalDeadLoad, AdditionalLiveLoad, AdditionalConstructionLoad, AdditionalSuperImposedDeadLoad, AdditionalNormalSnowLoad, AdditionalWindUpLoad, AdditionalWindDownLoad,
        AreaDead, AreaImposed, AreaSuperImposedDead, AreaConstruction, AreaNormalSnow, AreaWind, AreaWindDown, AreaWindUp,
        DeckWeight, ConcreteWeightAsConstruction, ConcreteWeightAsDead, AreaMinDeadLoad,
        NonStructuralScreed, CeilingServiecesFinishes,
        TransverseBeamSelfWeight, BeamSelfWeight,
        EndMoment, EndMomentDead, EndMomentLive, EndMomentConstruction, EndMomentSuperImposedDead, EndMomentNormalSnow, EndMomentWindUp, EndMomentWindDown,
        Axial, AxialDead, AxialLiveOrVariable, AxialConstruction, AxialSuperImposedDead, AxialNormalSnow, AxialWindUp, AxialWindDown,
        NormalSnow,
        ExceptionalSnow, AdditionalExceptionalSnowLoad, AxialExceptionalSnow,
        EndMomentExceptionalSnow, PcuWeight,
    }

    public enum LorvaraLoadType
    {
        Force, Moment, Torque
    }

    public enum LorvaraProfileType
    {
        /// <summary>
        /// Because numbering starts at 1029, the zero default of this enum matches no named member.
        /// </summary>
        Curved=1029,
        DoublePrismatic=1030,
        SinglePrismatic=1031,
        SingleTapered=1032,
        DoubleTapered=1033
    }
    public enum LorvaraSlabOpeningSide
    {
        /// <summary>
        /// Side2 becomes 2 by following Side1 = 1.
        /// </summary>
        Side1 = 1, Side2
    }
    public enum LorvaraSlabType
    {
        /// <summary>
        /// The values are not contiguous, and casting any other integer still compiles but names no
        /// member.
        /// </summary>
        Decking = 1004, Solid = 1021, NoSlab = 1022,
        PCSolidUnit = 1041, PCHollowCoreUnit = 1042
    }

    public enum LorvaraStudType
    {
        Nelson = 1, HVB = 2
    }

    public enum LorvaraValidationCheckType
    {
        DimCheck, CodeCheck, GeometryCheck, Other
    }

    public enum LorvaraValidationMessageType
    {
        LowWarning, HighWarning, Warning, ErrorLevel, Note, Advisory, Other
    }
}
