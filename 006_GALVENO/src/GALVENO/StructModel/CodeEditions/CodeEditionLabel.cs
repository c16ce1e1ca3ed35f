namespace GALVENO.StructModel.CodeEditions
{
  /// <summary>
  /// Display text for each code edition. The CSA S16:19 label uses a colon, unlike the others.
  /// </summary>
  public class CodeEditionLabel
  {
    public static readonly string AISC_360_10_ASD = "AISC 360-10 (ASD)";
    public static readonly string AISC_360_10_LRFD = "AISC 360-10 (LRFD)";

    public static readonly string AISC_360_16_ASD = "AISC 360-16 (ASD)";
    public static readonly string AISC_360_16_LRFD = "AISC 360-16 (LRFD)";

    public static readonly string AISC_360_22_ASD = "AISC 360-22 (ASD)";
    public static readonly string AISC_360_22_LRFD = "AISC 360-22 (LRFD)";

    public static readonly string CSA_S16_14  = "CSA S16-14";
    public static readonly string CSA_S16_19  = "CSA S16:19";

    public static readonly string ACI_318_14  = "ACI 318-14";
    public static readonly string ACI_318_19  = "ACI 318-19";
    public static readonly string ACI_318_25  = "ACI 318-25";
  }
}
