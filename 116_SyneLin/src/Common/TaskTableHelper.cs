/*
 * Builds a transaction ID as task text, '|', name: "T1|save".
 */
namespace SyneLin.Common
{
  public static class TaskTableHelper
  {
    public static string TransactionID(object task, string name)
    {
      return task.ToString() + "|" + name;
    }
  }
}
