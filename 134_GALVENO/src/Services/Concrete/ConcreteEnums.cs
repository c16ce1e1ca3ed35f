namespace GALVENO.Services.Concrete
{
    /// <summary>
    /// How the state of a section (cracked or not) is taken for a calculation.
    /// </summary>
    public enum StateOfCrackCrossSection
    {
        Undefined = 0,
        Uncracked,
        Cracked,
        Calculate
    }

    /// <summary>
    /// How the strut angle of the shear check is looked for when it is optimized.
    /// </summary>
    public enum StrutAngleMethod
    {
        minAngleCriterion,
        maxAngleCriterion
    }

    /// <summary>
    /// Method of the fatigue check of concrete under compression of EN 1992-1-1 (6.8.7(1), or the
    /// simplified one of 6.8.7(2) with expression 6.74).
    /// </summary>
    public enum FatigueMethodConcreteUnderCompression_1992_1_1
    {
        damageEquivalent_6_8_7_1,
        simplified_6_74
    }
}
