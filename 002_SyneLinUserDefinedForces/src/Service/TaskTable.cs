/*
 * Packs a TaskIdent and a name into one "task|name" transaction ID and splits it back.
 */
using System;

namespace SyneLin.UserDefinedForces.Service
{
  public class TaskTable
  {
    public static string TransactionID(TaskIdent task, string name)
    {
      return task.ToString() + '|' + name;
    }
    public static Tuple<TaskIdent, string> TransactionDecode(string transID)
    {
      var data = transID.Split('|');
      // Enum.Parse throws if the text before the bar is not a TaskIdent name.
      return new Tuple<TaskIdent, string>(
          (TaskIdent)Enum.Parse(typeof(TaskIdent), data[0]),
          data[1]);
    }
  }
}
