/*
 * Reports a task's id, state, message and numeric progress; the enum gives three states.
 */
namespace PrideZa.FemSolverAbstraction.Model
{
  public class TaskInfo
  {
    public string TaskId { get; set; }
    public TaskState State { get; set; }
    public string Message { get; set; }
    public double Progress { get; set; }

    /// <summary>
    /// Joins all four properties as "Name = value" pairs separated by commas.
    /// </summary>
    public override string ToString()
    {
      return $"{nameof(TaskId)} = {TaskId}, {nameof(State)} = {State}, {nameof(Message)} = {Message}, {nameof(Progress)} = {Progress}";
    }
  }

  public enum TaskState
  {
    Waiting,
    Running,
    Finished,
  }
}
