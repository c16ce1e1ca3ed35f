/*
 * Holds the language, default project folder, default unit system and raw logo bytes for the
 * localization section.
 */
using GALVENO.Units;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.SharedSettings.Models;

public class Localization
{
    [CurrentVersion(2)]
    public string Language { get; set; }
    public string DefaultProjectFolder { get; set; }
    public EUnitSystem DefaultUnitSystem { get; set; }
    public byte[] Logo { get; set; }
}
