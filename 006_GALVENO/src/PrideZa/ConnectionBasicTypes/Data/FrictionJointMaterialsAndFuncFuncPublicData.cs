/*
 * Enums for bolt accuracy, preloaded bolt load type, hole shape and friction joint service factor,
 * each numbered implicitly from 0.
 */
namespace PrideZa.ConnectionBasicTypes.Data
{
    public enum AccuracyClassSNIP
    {
        A,
        B
    }

    public enum PreloadedBoltsLoadTypeSNIP
    {
        Static,
        Dynamic,
        NotPreloaded,
    }

    public enum BoltHoleType
    {
        Standard,
        Oversized,
        ShortSlotted,
        LongSlotted
    }

    public enum FrictionJointServiceFactorSNIP
    {
        /// <summary>
        /// ProgramDetermined is 0, so an unassigned field of this type holds it.
        /// </summary>
        ProgramDetermined,
        γb10, // - static and cheking of safety,
        γb09, // - static
        γb08, // dynamic
        NTC_,
    }
}
