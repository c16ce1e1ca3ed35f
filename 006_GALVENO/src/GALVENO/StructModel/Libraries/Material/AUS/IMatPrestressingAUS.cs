/*
 * Declares the COM-visible AUS prestressing contract on top of IMatPrestressSteel. It adds
 * settable Fpy and Fpb with their strains, type and production enums, a settable relaxation class
 * with Rho1000, a relaxation table choice and a diagram type.
 */
namespace GALVENO.StructModel.Libraries.Material.AUS
{
  using System;
  using System.Runtime.InteropServices;
  using GALVENO.StructModel.Libraries.Material;
  using GALVENO.DataModel;

  [GuidAttribute("32515062-821D-4E26-8491-84259D1EB6DC")]
  [ComVisible(true)]
  public interface IMatPrestressingAUS : GALVENO.StructModel.Libraries.Material.IMatPrestressSteel
  {
    double Fpy { get; set; }
    double Fpb { get; set; }
    double EpsilonPy { get; set; }
    double EpsilonPb { get; set; }

    PrestressingReinforcementTypeAUS Type { get; set; }
    ProductionTypeAUS Production { get; set; }

    RelaxationClassTypeAUS RelaxationClass { get; set; }
    double Rho1000 { get; set; }

    RelaxationTableTypeAUS RelaxationTableType { get; set; }
    /// <summary>
    /// Only a getter is declared, so this interface cannot swap the table-based relaxation object.
    /// </summary>
    IRelaxationTableByTableAUS RelaxationTableByTable { get; }

    ReinfDiagramType DiagramType { get; set; }
  }
}
