namespace GALVENO.Services.MemberData.Concrete {
    /// <summary>
    /// reduced compression area
    /// </summary>
    public enum BeamReductionFactorSia {
        /// <summary>
        /// ComressiveStressFactor
        /// </summary>
        UniaxialCompressiveStress,
        /// <summary>
        /// CrackedChordFactor - data only for Dialog XAML view
        /// </summary>
        ParallelCracks, 
        /// <summary>
        /// alpha1Factor
        /// </summary>
        ObliquelyReinforcement, 
        /// <summary>
        /// alpha2Factor
        /// </summary>
        PlasticChordDeformations
    }

    /// <summary>
    /// How the effective wall thickness is obtained: from area, from a maximum bar distance, or as
    /// twice a bar distance.
    /// </summary>
    public enum EffThicknessCalcType {
        FromArea,
        MaxAreaBarDistance,
        TwiceBarDistance
    }
}
