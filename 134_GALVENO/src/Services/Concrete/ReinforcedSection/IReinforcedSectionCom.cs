/*
 * COM-visible view of a reinforced concrete section: a settable cross-section plus read-only lists
 * of longitudinal bars, tendon layers and tendon duct layers.
 */
using GALVENO.StructModel;
using System;
using System.Collections.Generic;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Collections;
using System.Runtime.InteropServices;


namespace GALVENO.Services.Concrete.ReinforcedSection {

  /// <summary>Interface de la sección de hormigón armado</summary>
  [Guid("2BA50D42-C915-494c-B9A9-4EFEA74C6432")]
  [ComVisible(true)]
  public interface IReinforcedSectionCom  {

    ICrossSectionCom CrossSectionCom { get; set; }
    
    /// <summary>
    /// Non-generic IList, so this contract does not fix the element type.
    /// </summary>
    IList LongReinfCom { get; }
    
    IList TendonLayersCom { get; }
    
    IList TendonDuctLayersCom { get; }
  }
}
