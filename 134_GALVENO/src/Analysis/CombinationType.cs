namespace GALVENO.Analysis
{
    /// <summary>
    /// Kind of a load combination a concrete check works with: the base combinations of the codes,
    /// their Sup/Inf variants (upper and lower value of prestress), the groups of combinations
    /// and the special combinations some results are kept under.
    /// </summary>
    public enum CombinationType
    {
        NotDefined = 0,
        ULS,
        SLS,
        Fundamental,
        Accidental,
        Characteristic,
        Frequent,
        QuasiPermanent,
        CharacteristicSup,
        CharacteristicInf,
        FrequentSup,
        FrequentInf,
        QuasiPermanentSup,
        QuasiPermanentInf,
        FatigueResponse,
        FatigueCyclicResponse,
        FatiguePermanentResponse,
        FireResistance,
        CharacteristicGroup,
        FrequentGroup,
        PermanentGroup,
        Persistent,
        Ultimate,
        ULSExtremePermanent,
        PermanentDesignSLS,
        OptimizedCombination,
        PrestrLongTerm,
        Strain,
        SIA,
        LC,
        ENVELOPE_COMBI
    }

    /// <summary>
    /// Kind of a load put into a section: the standard load of a combination, the extra load
    /// (initial state of post-tensioned tendons), the effects of prestressing and the like.
    /// </summary>
    public enum LoadType
    {
        Standard = 0,
        Extra,
        Static,
        PrestressingEffect,
        SecondaryPrestressForce,
        Prestress,
        PrestressOthers,
        UserDefinedPrestress,
        TendonStress,
        TendonNetStress,
        PlaneDeformation,
        SectionConcreteForce,
        InitialConcreteDeform,
        InitialReinforceStress,
        ImposedDeformForces,
        ImposedDeformStress,
        Imperfections,
        SecondOrderEffects,
        Redistribution,
        Reduction,
        Strain
    }
}
