/*
 * A Grid subclass that adds no members of its own.
 */
using System.Windows;

namespace GALVENO.UI.Common
{
  public class PropertyGrid : System.Windows.Controls.Grid
  {
    public PropertyGrid()
      : base()
    {
    }
  }
}
