namespace GALVENO.ServiceTypes.Concrete.MemberData
{
  /// <summary>
  /// Persistent and transient design situations (see 5.1.5.3 [EN 1992-1-1:2023]).
  /// </summary>
  public enum SituationLateralStability
  {
    /// <summary>
    /// Persistent.
    /// </summary>
    Persistent,
    /// <summary>
    /// Transient.
    /// </summary>
    Transient
  }
}
