/*
 * Declares the AUS relaxation contracts: a base that adds a settable relaxation class and Rho1000
 * to IRelaxationTable, and a table variant hidden from COM that can create a default table, holds
 * ratio rows and an optional common IRatioDeltatTable list, and exposes Modify.
 */
namespace GALVENO.StructModel.Libraries.Material.AUS
{
  using System.Runtime.InteropServices;
  using GALVENO.DataModel;

  /// <summary>
  /// Implements relaxation loss according AUS.
  /// </summary>
  [GuidAttribute("1CFA4B19-F993-420F-9F01-E5ED831D6C8C")]
  public interface IRelaxationTableAUS : GALVENO.StructModel.Libraries.Material.IRelaxationTable
  {
    RelaxationClassTypeAUS RelaxationClass { get; set; }

    double Rho1000 { get; set; }
  }

  [GuidAttribute("3277F090-B4C5-46EC-8BF8-875E11A8E5FC")]
  [ComVisible(false)]
  public interface IRelaxationTableByTableAUS : IRelaxationTableAUS, GALVENO.StructModel.Libraries.Material.IRelaxationTable
  {
    void CreateDefaultTable();

    System.Collections.Generic.IList<GALVENO.StructModel.Libraries.Material.IRatioRelaxationTable> RatioRelaxation { get; }

    System.Collections.Generic.IList<GALVENO.StructModel.Libraries.Material.IRatioDeltatTable> CommonDeltatTable { get; }

    bool UseCommonDeltatTable { get; set; }
    void Modify();
  }
}
