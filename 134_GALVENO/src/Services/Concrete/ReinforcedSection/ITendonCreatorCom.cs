/*
 * Declares how prestressing tendons and ducts are placed at y, z positions in a reinforced
 * section. AddTendonCom and AddTendonDuctCom take COM-typed sections; AddTendon and
 * AddTendonAndDuct take IReinforcedSection and IMatPrestressSteel and default installation time to
 * 3.0 and both inclinations to 0.0.
 */
using GALVENO.StructModel;
using System;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Runtime.InteropServices;


namespace GALVENO.Services.Concrete.ReinforcedSection {
  /// <summary>Interface de un creador de tendones</summary>
  [Guid("377DCAE5-CD25-47E6-8EC9-27E9A3E59D05")]
  [ComVisible(true)]
  public interface ITendonCreatorCom {
    
    bool AddTendon(double y, double z,
      IMatPrestressSteel material, int numStrands, int prestressOrder,
      IReinforcedSection reinfSection, double timeInstalation = 3.0, double inclXZ = 0.0, double inclXY = 0.0, int newBarId = -1);
    
    /// <summary>
    /// Unlike AddTendon, takes a generic IMaterialCom, omits prestressOrder and gives a default
    /// only for newBarId.
    /// </summary>
    bool AddTendonCom(double y, double z, IMaterialCom material, int numStrands, 
      IReinforcedSectionCom reinfSection, double timeInstalation, double inclXZ, double inclXY, int newBarId = -1);

    /// <summary>
    /// Places a duct only, sized by diameter.
    /// </summary>
    bool AddTendonDuctCom(double y, double z, double diameter, IReinforcedSectionCom reinfSection, int newBarId = -1);
    
    bool AddTendonAndDuct(double y, double z, double ductDiameter,
      IMatPrestressSteel material, MaterialDuct materialDuct, int numStrands, int prestressOrder,
      IReinforcedSection reinfSection, double timeInstalation = 3.0, double inclXZ = 0.0, double inclXY = 0.0, int newBarId = -1);
  }
}
