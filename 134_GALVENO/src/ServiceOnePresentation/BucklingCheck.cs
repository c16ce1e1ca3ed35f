/*
 * Two-state switch that either enables or suppresses the buckling check.
 */
namespace GALVENO.ServiceOnePresentation
{
  public enum BucklingCheck
  {
    Enabled,
    Suppressed
  }
}
