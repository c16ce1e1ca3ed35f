namespace GALVENO.Services.Setup
{
    /// <summary>
    /// Modulus of elasticity a section characteristic is worked out with.
    /// </summary>
    public enum EModulusType
    {
        Ecm = 0,
        E28daysMean,
        FinalCreepDefRatio_Tab317
    }

    /// <summary>
    /// Which effects the SLS calculation takes: short-term, long-term or both.
    /// </summary>
    public enum TypeOfSLSCalculation
    {
        ShortANDLongTerm = 0,
        Short,
        Long,
        includeDelayedDeformations_byStep_NO
    }
}

namespace GALVENO.Services.Setup
{
    /// <summary>
    /// Column of the crack width tables 7.1N and 7.101N: reinforced members and members with
    /// unbonded tendons, or members with bonded tendons.
    /// </summary>
    public enum TableEc2_7_1N_AND_7_101N
    {
        Table_7_1N,
        Table_7_1N_Prestressed
    }
}
