/*
 * Groups the rounding steps for new entities with the increments used by controllers.
 */
namespace PrideZa.SharedSettings.Models;

public class ApplicationUnits
{
    public NewEntityRounding NewEntityRounding { get; set; }

    public ControllerIncrements ControllerIncrements { get; set; }
}
