/*
 * Declares a headed stud grade material that is hidden from COM. It extends IMaterial with a
 * country code, fub, fyb and Elongation values, and two Guid identifiers, MprlElementID and
 * MprlTableID.
 */
namespace GALVENO.StructModel.Libraries.Material
{
  using System;
  using System.Runtime.InteropServices;
  using GALVENO.DataModel;
  
  /// <summary>
  /// Interface for Headed Stud grade.
  /// </summary>
  [GuidAttribute("55C71D80-5007-477D-8E5A-5AEFE749A310")]
  [ComVisible(false)]
  public interface IMatHeadedStudGrade : IMaterial {
    CountryCode Code { get; set; }
    double fub { get; set;}
    double fyb { get; set;}
    double Elongation { get; set;}
    // MPRL
    Guid MprlElementID { get; set;}
    Guid MprlTableID { get; set; }
  }
}
