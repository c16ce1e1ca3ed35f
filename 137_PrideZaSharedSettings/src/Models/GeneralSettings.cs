/*
 * Root of the general settings tree, with one property per top-level section; as an IRoot with a
 * parameterless constructor it can serve as TRoot for UnitSystemFactoryProvider.
 */
namespace PrideZa.SharedSettings.Models;

public class GeneralSettings : IRoot
{
    public Customization Customization { get; set; }

    public NewProjectDefaults NewProjectDefaults { get; set; }

    public PresentationUnits PresentationUnits { get; set; }

    public ApplicationUnits ApplicationUnits { get; set; }

    public Graphics Graphics { get; set; }

    public AdvancedSettings AdvancedSettings { get; set; }
}
