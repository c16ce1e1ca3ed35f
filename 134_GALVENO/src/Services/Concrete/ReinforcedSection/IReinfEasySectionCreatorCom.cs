using GALVENO.StructModel;
using System;
using System.Collections.Generic;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.Geometry2D;
using System.Collections;
using System.Runtime.InteropServices;


namespace GALVENO.Services.Concrete.ReinforcedSection {


    /// <summary>
    /// Interface de un creador de armadado de estribos de forma sencilla.
    /// </summary>
    [Guid("84DCA37F-C28A-4c4f-B9FC-3994B16F6321")]
  [ComVisible(true)]
  public interface IReinfEasySectionCreatorCom {

    /// <summary>Crea las armaduras de cortante y torsión a partir de las barras longitudinales corruda o lisa y que corresponden con una poligonal 
    /// ya creada a partir de la geometría del estribo.</summary>
    /// <returns>IPolyLine2DCom</returns>
    IPolyLine2DCom CreateStirrupsFromReinfBarsCom(
      double diameter, IMaterialCom material, int torsionCheck, double baseDist,
      IReinforcedSectionCom reinfSection, IList stirrupPoints);


    /// <summary>Me devuelve la poligonal buscada que se ha de usar para generar el estribo de manera manual.</summary>
    /// <returns>IPolyLine2DCom</returns>
    IPolyLine2DCom GetStirrupShapeFromReinfBarsCom(double diameter, IReinforcedSectionCom reinfSection, IList stirrupPoints);
  }
}
