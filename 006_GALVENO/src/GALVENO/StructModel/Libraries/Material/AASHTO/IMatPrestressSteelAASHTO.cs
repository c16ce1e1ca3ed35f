/*
 * Declares the COM-visible AASHTO prestressing steel contract on top of IMatPrestressSteel. It
 * adds settable strength and strain values, type, surface and production enums, a diagram choice,
 * a relaxation table selection, and a CalcFpd method that takes phiP.
 */
namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
  using System;
  using System.Runtime.InteropServices;
  using GALVENO.StructModel.Libraries.Material;
  using GALVENO.DataModel;

  [GuidAttribute("CC3AF9D4-B8F6-42A5-A529-1431513FDAAD")]
  [ComVisible(true)]
  public interface IMatPrestressSteelAASHTO : GALVENO.StructModel.Libraries.Material.IMatPrestressSteel
  {
    double Fpu { get; set; }
    double Fpy { get; set; }
    double Epspu { get; set; }
    PrestressSteelTypeAASHTO Type { get; set; }
    SurfaceCharacteristicTypeAASHTO SurfaceCharacteristic { get; set; }
    /// <summary>
    /// RelaxationClass has no setter here, unlike the AUS prestressing interface, so this contract
    /// cannot change it.
    /// </summary>
    RelaxationClassTypeAASHTO RelaxationClass { get; }
    ProductionType Production { get; set; }
    ReinfDiagramType DiagramType { get; set; }
    double CalcFpd(double phiP);

    RelaxationTableTypeAASHTO RelaxationTableType { get; set; }
    /// <summary>
    /// The table-based relaxation object is exposed only through a getter, so callers cannot
    /// replace it through this interface.
    /// </summary>
    IRelaxationTableByTableAASHTO RelaxationTableByTable { get; }
  }
}
