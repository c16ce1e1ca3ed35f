/*
 * Mesh that also carries a settable list of WPF palette colors.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface IMeshTex1D : IMesh, IEntity
  {
    IList<Color> Palette { get; set; }
  }
}
