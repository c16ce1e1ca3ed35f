/*
 * Declares the AASHTO relaxation contracts: a base that adds a relaxation class and Ro1000 to
 * IRelaxationTable, and a table-driven variant with default table creation, ratio rows, a shared
 * IRatioDeltatTable list and Modify.
 */
namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
  using System.Runtime.InteropServices;
  using System.Collections.Generic;
  using GALVENO.DataModel;

  [GuidAttribute("6949464A-90B6-4C50-9C03-89F3DE95FB49")]
  public interface IRelaxationTableAASHTO : GALVENO.StructModel.Libraries.Material.IRelaxationTable
  {
    RelaxationClassTypeAASHTO RelaxationClass { get; set; }
    double Ro1000 { get; set; }
  }

  /// <summary>
  /// ComVisible(false) explicitly hides this table variant from COM clients, even though it has its
  /// own Guid.
  /// </summary>
  [GuidAttribute("0B4CE2A4-1CEB-4956-B067-C0BDA2D97C16")]
  [ComVisible(false)]
  public interface IRelaxationTableByTableAASHTO : IRelaxationTableAASHTO
  {
    void CreateDefaultTable();

    IList<IRatioRelaxationTable> RatioRelaxation { get; }

    IList<IRatioDeltatTable> CommonDeltatTable { get; }

    bool UseCommonDeltatTable { get; set; }
    void Modify();
  }
}
