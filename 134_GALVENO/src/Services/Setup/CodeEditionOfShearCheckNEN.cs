namespace GALVENO.Services.Setup;

/// <summary>
/// Mode of concrete in shear calculation option.
/// </summary>
public enum CodeEditionOfShearCheckNEN
{
    /// <summary>
    /// Shear according to NEN-EN 1992-1-1:2011.
    /// </summary>
    A1_2020,

    /// <summary>
    /// Shear according to NEN-EN 1992-1-1:2025.
    /// </summary>
    A2_2025
}
