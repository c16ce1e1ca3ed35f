/*
 * Material with elastic values (Poisson, Young, yield strength), shininess, WPF specular and
 * diffuse colors, and a System.Drawing texture image, plus clone, dispose and texture-loading
 * methods.
 */
using System.Drawing;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex
{
  public interface IMaterial
  {
    double Poisson { get; set; }
    float Shininess { get; set; }
    Image TextureImage { get; set; }
    double YieldStrength { get; set; }
    double Young { get; set; }

    /// <summary>
    /// Both imported namespaces define a Color type, so the WPF type is named in full to keep these
    /// two members unambiguous.
    /// </summary>
    System.Windows.Media.Color Specular { get; set; }
    System.Windows.Media.Color Diffuse { get; set; }

    object Clone();
    void Dispose();
    void LoadTexture();
  }
}
