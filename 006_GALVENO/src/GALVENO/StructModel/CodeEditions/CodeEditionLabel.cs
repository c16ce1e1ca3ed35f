/*
 * Display labels for the supported steel and concrete code editions, one string per edition. They
 * are static readonly fields, not constants, so other assemblies read the current values at run
 * time rather than copying them when they compile.
 */
namespace GALVENO.StructModel.CodeEditions
{
  public class CodeEditionLabel
  {
    public static readonly string AISC_360_10_ASD = "AISC 360-10 (ASD)";
    public static readonly string AISC_360_10_LRFD = "AISC 360-10 (LRFD)";

    public static readonly string AISC_360_16_ASD = "AISC 360-16 (ASD)";
    public static readonly string AISC_360_16_LRFD = "AISC 360-16 (LRFD)";

    public static readonly string AISC_360_22_ASD = "AISC 360-22 (ASD)";
    public static readonly string AISC_360_22_LRFD = "AISC 360-22 (LRFD)";

    public static readonly string CSA_S16_14  = "CSA S16-14";
    /// <summary>
    /// The two CSA labels use different separators, a hyphen and a colon. Any code that matches on
    /// these labels must use the exact strings.
    /// </summary>
    public static readonly string CSA_S16_19  = "CSA S16:19";

    public static readonly string ACI_318_14  = "ACI 318-14";
    public static readonly string ACI_318_19  = "ACI 318-19";
    public static readonly string ACI_318_25  = "ACI 318-25";

    /// <summary>
    /// The EN labels use a colon before the year, unlike the hyphenated AISC and ACI labels.
    /// </summary>
    public static readonly string EN_1993_1_8_2005 = "EN 1993-1-8:2005";
    public static readonly string EN_1993_1_8_2024 = "EN 1993-1-8:2024";

    public static readonly string EN_1992_1_1_2004 = "EN 1992-1-1:2004";
    public static readonly string EN_1992_1_1_2023 = "EN 1992-1-1:2023";
  }
}
