/*
 * Holds the advanced section of general settings, which wraps the developer mode options.
 */
namespace PrideZa.SharedSettings.Models;

public class AdvancedSettings
{
    public DeveloperMode DeveloperMode { get; set; }
}
