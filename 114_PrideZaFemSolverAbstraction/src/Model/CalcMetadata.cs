/*
 * Groups the project, calculation item and load case identifiers that tag calculation data.
 */
namespace PrideZa.FemSolverAbstraction.Model
{
  public class CalcMetadata
  {
    public string ProjectId { get; set; }
    public string CalcItemId { get; set; }
    public string LoadCaseId { get; set; }
  }
}
