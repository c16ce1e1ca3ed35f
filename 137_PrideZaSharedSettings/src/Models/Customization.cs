/*
 * Wraps the localization settings as the customization section of general settings.
 */
namespace PrideZa.SharedSettings.Models;

public class Customization
{
    public Localization Localization { get; set; }
}
