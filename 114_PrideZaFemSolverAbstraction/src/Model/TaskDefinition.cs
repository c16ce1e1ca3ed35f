/*
 * Adds a task id, application id and argument string to the calculation metadata identifiers.
 */
namespace PrideZa.FemSolverAbstraction.Model
{
  public class TaskDefinition : CalcMetadata
  {
    public string TaskId { get; set; }
    public string ApplicationId { get; set; }
    public string Argument { get; set; }
  }
}
