using System;
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// What type of line is in the Check
    /// </summary>
    [Flags]
    public enum ExposureClasses_Table_7_1
    {
        /// <summary>
        /// Zero means no line is selected, so HasFlag(NotSet) is always true and can't be used to
        /// test for it.
        /// </summary>
        NotSet = 0,

        First_Line_X0_XC1 = 1 << 0,

        Second_Line_XC2_XC3_XC4 = 1 << 1,

        Third_Line_XD1_XD2_XS1_XS2_XS3 = 1 << 2,

        Special_XD3 = 1 << 3,

        OutOfCheck = 1 << 4,
    };

    public enum InternalMessages_Table_6_2
    {
        /// <summary>
        /// This is the default value, so an unassigned message reads as an unrecognized prestress
        /// type.
        /// </summary>
        TypeOfPresstressingNotRecognized = 0,

        CalculationOK = 1,

        NotApplicable = 2,

        OutOfRangePrestressType = 3,

        ThereIsProblemInPrestressMaterial = 4,

        ThereIsProblemInConcreteMaterial = 5,

        /// <summary>
        /// The tendons in the cross-section have prestressing reinforcement of different types,
        /// typically strand 7 wire and 15 wire
        /// </summary>
        ThereAreTendosWithDifferentTypePrestressReinforcementInCss = 6,
    };
}
