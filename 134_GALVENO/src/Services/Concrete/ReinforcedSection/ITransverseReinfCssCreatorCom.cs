using GALVENO.StructModel;
using System;
using System.Collections.Generic;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Collections;
using System.Runtime.InteropServices;


namespace GALVENO.Services.Concrete.ReinforcedSection {

  /// <summary>
  /// Interface de un creador de armaduras transversales en secciones de espesor constante.
  /// </summary>
  [Guid("B7A1C5C7-B6E9-447F-B9E4-C07AB0A932F7")]
  [ComVisible(true)]
  public interface ITransverseReinfCssCreatorCom {

    /// <summary>
    /// Lays a transverse bar along the given points, with baseDist passed through. The non-generic
    /// IList keeps this signature callable from COM, so the caller must supply the point elements
    /// the implementation expects.
    /// </summary>
    void AddTransverseBarCom(double diameter, IMaterialCom material, double baseDist, IList points, IReinforcedSectionCom reinfSection);
  }
}
