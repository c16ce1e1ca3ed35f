/*
 * COM-visible contract for adding longitudinal reinforcement to a reinforced section: one method
 * places a single bar, the other a slab layer set by spacing, angle, cover and face.
 */
using GALVENO.StructModel;
using System;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Runtime.InteropServices;


namespace GALVENO.Services.Concrete.ReinforcedSection {
  /// <summary>Interface de un creador de capas de armadura longitudinal</summary>  
  [Guid("FA39E619-FB0F-45df-8A60-F260DA5E6026")]
  [ComVisible(true)]
  public interface ILongReinfLayerCreatorCom {

    /// <summary>
    /// Places one bar of the given diameter and material at coordinates x, y.
    /// </summary>
    bool AddNewSingleBarLayerCom(double x, double y, double diameter, IMaterialCom material, IReinforcedSectionCom reinfSection);

    // Para losas
    bool AddLayerTwoWaySlabCom(double distBars, double diameter, IMaterialCom material, double angle, double cover, bool upper, bool mainBars, IReinforcedSectionCom reinfSection);
  }
}
