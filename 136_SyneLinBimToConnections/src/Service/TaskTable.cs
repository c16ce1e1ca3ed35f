/*
 * Registers the data types recorded under two type idents, and builds and parses transaction ids
 * made of a task name, a '|' and a free name.
 */
using SyneLin.Common;
using SyneLin.BimToConnections.Data;
using Steel = PlugIn.SteelService.Results.DataContract;
using System;

namespace SyneLin.BimToConnections.Service
{
    public class TypeTable : WsDataRecorderTypeTable
    {
        static TypeTable()
        {
            RegistreType(TypeIdent.ConnectionPoints.ToString(), typeof(ConnectionDescriptionData));
            RegistreType(TypeIdent.CombiSettingsDataConnection.ToString(), typeof(Steel.CombiSettingsData));
        }
    }

    public class TaskTable
    {
        public static string TransactionID(TaskIdent task, string name)
        {
            return task.ToString() + "|" + name;
        }

        /// <summary>
        /// Enum.Parse throws when the first part is not a TaskIdent name. A name that itself
        /// contains '|' comes back cut at that character.
        /// </summary>
        public static Tuple<TaskIdent, string> TransactionDecode(string transID)
        {
            string[] items = transID.Split('|');
            return new Tuple<TaskIdent, string>((TaskIdent)Enum.Parse(typeof(TaskIdent), items[0]), items[1]);
        }
    }
}
