/*
 * Declares the COM-visible AASHTO structural steel contract on top of IMatSteel, with read-only
 * fy40 and fu40 and two settable values, Ry and Rt.
 */
namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
  using System.Runtime.InteropServices;
  using GALVENO.StructModel.Libraries.Material;
  using GALVENO.DataModel;

  [GuidAttribute("D9603176-AF17-4483-9C4A-74441C298B33")]
  [ComVisible(true)]
  public interface IMatSteelAASHTO : GALVENO.StructModel.Libraries.Material.IMatSteel
  {
    double fy40 { get ; }
    double fu40 { get ; }
    double Ry { get; set; }
    double Rt { get; set; }
  }
}
