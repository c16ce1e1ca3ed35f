/*
 * Splits the display units into main, material and results sections.
 */
namespace PrideZa.SharedSettings.Models;

public class PresentationUnits
{
    public Main Main { get; set; }

    public Material Material { get; set; }

    public Results Results { get; set; }
}
