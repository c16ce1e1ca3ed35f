/*
 * Classifies steel as high strength by comparing its yield strength with 4.6e8; the strict and
 * inclusive variants differ only at exactly 4.6e8.
 */
namespace GALVENO.StructModel.Libraries.Material
{
  public static class SteelProperties
  {
    private const double HighStrengthSteelYieldStrength = 4.6e8;

    public static bool IsHighStrengthSteelExclusive(double yieldStrength)
    {
      return yieldStrength > HighStrengthSteelYieldStrength;
    }

    public static bool IsHighStrengthSteelInclusive(double yieldStrength)
    {
      return yieldStrength >= HighStrengthSteelYieldStrength;
    }
  }
}
