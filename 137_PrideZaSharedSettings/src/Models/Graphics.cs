/*
 * Groups the color settings and 3D scene settings that make up the graphics section.
 */
namespace PrideZa.SharedSettings.Models;

public class Graphics
{
    public Colors Colors { get; set; }

    public Scene3d Scene3d { get; set; }
}
