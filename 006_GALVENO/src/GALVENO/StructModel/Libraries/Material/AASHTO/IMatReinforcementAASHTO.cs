/*
 * Declares the COM-visible AASHTO reinforcement contract, adding settable Fy, Fu and Epssu and a
 * ReinfDiagramType choice to IMatReinforcement.
 */
namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
  using System.Runtime.InteropServices;
  using GALVENO.StructModel.Libraries.Material;
  using GALVENO.DataModel;

  [GuidAttribute("9688B301-681F-477B-8A61-B1A8985C59CC")]
  [ComVisible(true)]
  public interface IMatReinforcementAASHTO : GALVENO.StructModel.Libraries.Material.IMatReinforcement
  {
    double Fy { get; set; }
    double Fu { get; set; }
    double Epssu { get; set; }
    ReinfDiagramType DiagramType { get; set; }
  }
}
