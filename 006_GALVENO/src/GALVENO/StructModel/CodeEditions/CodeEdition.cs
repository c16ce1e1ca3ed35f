using System;
using System.Runtime.Serialization;

namespace GALVENO.StructModel.CodeEditions
{
    /// <summary>
    /// Represents the American code and its subcodes.
    /// </summary>
    /// <remarks>
    /// The values are merging of American codes and their subcodes.
    /// Probably for legacy reasons this merge happened, but for better clarity this should be changed also in the FEA app.
    /// </remarks>
    [Obsolete("Use SteelCodeEdition instead.")]
    [DataContract]
    public enum AmericanSubcode
    {
        /// <summary>
        /// None is zero, so an unset field or an unknown serialized value falls back to it.
        /// </summary>
        [EnumMember]
        None = 0,

        [Obsolete("This enum is obsolete. Do not use it! It is only for backward compatibility of very old projects.")]
        [EnumMember]
        EN = 1,

        /// <summary>
        /// The serialized text is "LRFD" rather than the member name, so the data stored for LRFD16
        /// reads as plain LRFD. Changing the Value breaks reading of stored data.
        /// </summary>
        [EnumMember(Value = "LRFD")]
        LRFD16 = 50,

        /// <summary>
        /// The serialized text is "ASD" rather than the member name, in the same way as LRFD16.
        /// </summary>
        [EnumMember(Value = "ASD")]
        ASD16 = 51,

        /// <summary>
        /// The explicit numbers starting at 50 are part of the stored format and must not be
        /// renumbered.
        /// </summary>
        [EnumMember]
        LRFD10 = 52,

        [EnumMember]
        ASD10 = 53,

        [EnumMember]
        LRFD22 = 54,

        [EnumMember]
        ASD22 = 55,

        // The set of AISC specifications of a connection's prequalified (seismic) check: the
        // default of its AISC header data (069); named by no other caller.
        [EnumMember]
        Common_360_322_358 = 56,

        // Other names the callers use for the same subcodes; without EnumMember they are not
        // part of the stored format.
        AISC_360_16_LRFD = LRFD16,
        AISC_360_16_ASD = ASD16,
        AISC_360_10_LRFD = LRFD10,
        AISC_360_10_ASD = ASD10,
        AISC_360_22_LRFD = LRFD22,
        AISC_360_22_ASD = ASD22,
        Aisc36016Lrfd = LRFD16,
        Aisc36016Asd = ASD16,
        Aisc36010Lrfd = LRFD10,
        Aisc36010Asd = ASD10,
        Aisc36022Lrfd = LRFD22,
        Aisc36022Asd = ASD22,

        // The names of the code reference provider (021): each edition's two names pick that
        // edition's table.
        AISC_360_10 = LRFD10,
        ASCE_10 = ASD10,
        AISC_360_16 = LRFD16,
        AISC_360_16_SOV = ASD16,
        AISC_360_22 = LRFD22,
        AISC_360_22_SOV = ASD22
    }

    /// <summary>
    /// Represents the canadian code.
    /// </summary>
    [Obsolete("Use SteelCodeEdition instead.")]
    public enum CanadianCodeEdition
    {
        /// <summary>
        /// The values are implicit, so CSA14 is 0 and CSA19 is 1; inserting a member before them
        /// shifts every later stored value.
        /// </summary>
        CSA14,
        CSA19,

        // Other names the callers use for the same editions.
        S16_14 = CSA14,
        S16_19 = CSA19,
        Csa16 = CSA14,
        Csa20 = CSA19,
        CSA_S16_14 = CSA14,
        CSA_S16_19 = CSA19

    }

    /// <summary>
    /// Represents concrete code edition.
    /// </summary>
    public enum ConcreteCodeEdition
    {
        /// <summary>
        /// Not specified.
        /// </summary>
        NotSpecified,

        /// <summary>
        /// ACI 318-14.
        /// </summary>
        ACI_318_14,

        /// <summary>
        /// ACI 318-19.
        /// </summary>
        ACI_318_19,

        /// <summary>
        /// ACI 318-25.
        /// </summary>
        ACI_318_25,

        /// <summary>
        /// EN 1992-1-1:2004.
        /// </summary>
        EN_1992_1_1_2004,

        /// <summary>
        /// EN 1992-1-1:2023.
        /// </summary>
        EN_1992_1_1_2023,

        // Other names the callers use for the same editions.
        None = NotSpecified,
        EN2004 = EN_1992_1_1_2004,
        EN2023 = EN_1992_1_1_2023,
        EN1992_2_2023 = EN_1992_1_1_2023,
        AmericanACI_318_14 = ACI_318_14,
        AmericanACI_318_19 = ACI_318_19,
        AmericanACI_318_25 = ACI_318_25
    }

    /// <summary>
    /// Pairs the two edition choices so one object can carry both; each one defaults to
    /// NotSpecified because that member is 0.
    /// </summary>
    public interface ICodeEditionData
    {
        /// <summary>
        /// Concrete code edition.
        /// </summary>
        ConcreteCodeEdition ConcreteEdition { get; set; }

        /// <summary>
        /// Steel code edition.
        /// </summary>
        SteelCodeEdition SteelEdition { get; set; }
    }

    /// <summary>
    /// Represents steel code edition.
    /// </summary>
    public enum SteelCodeEdition
    {
        /// <summary>
        /// Not specified.
        /// </summary>
        NotSpecified,

        /// <summary>
        /// AISC 360-10 LRFD.
        /// </summary>
        AISC_360_10_LRFD,

        /// <summary>
        /// AISC 360-10 ASD.
        /// </summary>
        AISC_360_10_ASD,

        /// <summary>
        /// AISC 360-16 LRFD.
        /// </summary>
        AISC_360_16_LRFD,

        /// <summary>
        /// AISC 360-16 ASD.
        /// </summary>
        AISC_360_16_ASD,

        /// <summary>
        /// AISC 360-22 LRFD.
        /// </summary>
        AISC_360_22_LRFD,

        /// <summary>
        /// AISC 360-22 ASD.
        /// </summary>
        AISC_360_22_ASD,

        /// <summary>
        /// CSA S16-14.
        /// </summary>
        CSA_S16_14,

        /// <summary>
        /// CSA S16-19.
        /// </summary>
        CSA_S16_19,

        /// <summary>
        /// EN 1993-1-8:2005.
        /// </summary>
        EN_1993_1_8_2005,

        /// <summary>
        /// EN 1993-1-8:2024.
        /// </summary>
        EN_1993_1_8_2024,

        // Another name the callers use for NotSpecified.
        None = NotSpecified
    }

}
