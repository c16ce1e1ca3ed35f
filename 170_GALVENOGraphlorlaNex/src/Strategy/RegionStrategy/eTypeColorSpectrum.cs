namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  /// <summary>
  /// Types of color spectrum.
  /// </summary>
  public enum eTypeColorSpectrum
  {
    /// <summary>
    /// The first members take implicit values from zero upwards, so inserting a member shifts every
    /// later value.
    /// </summary>
    Default,
    GreenOrange,
    GreenRed,
    PositiveNegative,
    GreenOrangeRed,
    Rainbow,
    /// <summary>
    /// Pinned at 255 so it keeps its value when predefined spectra are added before it.
    /// </summary>
    UserDefined = 255,
  }
}
