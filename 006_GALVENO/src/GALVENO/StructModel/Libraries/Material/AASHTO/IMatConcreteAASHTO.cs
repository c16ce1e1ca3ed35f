/*
 * Declares a COM-visible concrete contract for AASHTO on top of IMatConcrete, with a
 * CalculateDependentValues switch, settable F_c and Eps_0, and Fcc and Fct, which callers can only
 * read.
 */
namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
  using System.Runtime.InteropServices;
  using GALVENO.StructModel.Libraries.Material;
  using GALVENO.DataModel;

  /// <summary>
  /// Interface for Concrete AASHTO.
  /// </summary>
  [GuidAttribute("F83F2C65-21C7-4892-9ED8-EE8E602ADA44")]
  [ComVisible(true)]
  public interface IMatConcreteAASHTO : GALVENO.StructModel.Libraries.Material.IMatConcrete
  {
    bool CalculateDependentValues { get; set; }
    double F_c { get; set; }
    double Fcc { get; }
    double Fct { get; }
    double Eps_0 { get; set; }
  }
}
