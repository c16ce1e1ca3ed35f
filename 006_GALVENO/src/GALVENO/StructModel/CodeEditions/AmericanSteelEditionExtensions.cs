/*
 * Classifies AISC steel editions as LRFD or ASD. Each public check first validates that the
 * edition belongs to exactly one of the two sets and throws InvalidOperationException otherwise. A
 * non-AISC edition such as CSA_S16_14 therefore throws instead of returning false.
 */
namespace GALVENO.StructModel.CodeEditions
{
  using System;

  public static class AmericanSteelEditionExtensions
  {
    public static bool IsLRFD(this SteelCodeEdition subcode)
    {
      ValidateAmericanSubcodeEnum(subcode);
      return IsLRFDEnum(subcode);
    }

    public static bool IsASD(this SteelCodeEdition subcode)
    {
      ValidateAmericanSubcodeEnum(subcode);
      return IsASDEnum(subcode);
    }

    private static bool IsLRFDEnum(SteelCodeEdition subcode)
    {
      // LRFD set: the 360-10, 360-16 and 360-22 LRFD editions.
      return
        subcode == SteelCodeEdition.AISC_360_10_LRFD ||
        subcode == SteelCodeEdition.AISC_360_16_LRFD ||
        subcode == SteelCodeEdition.AISC_360_22_LRFD;
    }

    private static bool IsASDEnum(SteelCodeEdition subcode)
    {
      return
        subcode == SteelCodeEdition.AISC_360_10_ASD ||
        subcode == SteelCodeEdition.AISC_360_16_ASD ||
        subcode == SteelCodeEdition.AISC_360_22_ASD;
    }

    /// <summary>
    /// The result is true only when exactly one of the two checks matches. &amp;&amp; binds tighter
    /// than ||, so this reads as an exclusive or. Because the sets are disjoint, this amounts to
    /// membership in either set, and when the method returns at all it returns true.
    /// </summary>
    private static bool ValidateAmericanSubcodeEnum(SteelCodeEdition subcode)
    {
        var isValid =
          IsLRFDEnum(subcode) && (!IsASDEnum(subcode)) ||
          !IsLRFDEnum(subcode) &&   IsASDEnum(subcode);

        if (!isValid)
        {
          throw new InvalidOperationException(string.Format(
            "Unexpected {0} ({1}) in {2} functions.",
            nameof(SteelCodeEdition),
            subcode,
            nameof(AmericanSteelEditionExtensions)));  
        }

        return isValid;
    }
  }
}
