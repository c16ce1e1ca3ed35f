namespace PrideZa.CSiLink;

/// <summary>
/// Shared constants
/// </summary>
class Constants
{
    /// <summary>
    /// Precition tolerance of the program, all less than tolerance will be converted to zero
    /// </summary>
    public const double Tolerance = 0.000001;

    /// <summary>
    /// Gravitational acceleration in SI
    /// </summary>
    public const double GravitationalAcceleration = 10;
}
