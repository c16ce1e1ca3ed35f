/*
 * Holds the steel and concrete design codes and subcodes that new projects start with.
 */
namespace PrideZa.SharedSettings.Models;

public class InitialSettings
{
    public Codes SteelCode { get; set; }

    public Codes ConcreteCode { get; set; }

    public Subcodes SteelSubcode { get; set; }

    public Subcodes ConcreteSubcode { get; set; }
}
