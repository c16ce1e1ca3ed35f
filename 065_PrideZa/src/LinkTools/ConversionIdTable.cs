using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.LinkTools
{
    /// <summary>
    /// Serializable so the tables can be stored and loaded between runs.
    /// </summary>
    [Serializable]
    public class ConversionIdTable
    {
        /// <summary>
        /// Members Table [.. Element.Mark, IDEA id]
        /// </summary>
        public SerializableDictionary<string, int> TableMembers { get; set; }

        /// <summary>
        /// Points3D Table [.. Point3D, AS.objectID]
        /// </summary>
        public SerializableDictionary<string, int> TablePoints3D { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ConversionIdTable()
        {
            TableMembers = new SerializableDictionary<string, int>();
            TablePoints3D = new SerializableDictionary<string, int>();
        }

        /// <summary>
        /// Get key for point
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>Id for point3D</returns>
        public int GetPointId(string key)
        {
            // Looks up the id or reserves the next free one, then stores it so the same key always
            // maps to the same id.
            var id = GetEntityId(TablePoints3D, key);
            TablePoints3D[key] = id;
            return GetEntityId(TablePoints3D, key);
        }

        /// <summary>
        /// Get max id of points
        /// </summary>
        /// <returns></returns>
        public int GetMaxPointId() => GetMapMaxId(TablePoints3D);

        /// <summary>
        /// One-based rank of the key's id among all point ids; with ids 3, 7 and 9, key with id 7
        /// gives 2. Unknown keys are added first.
        /// </summary>
        public int GetPointOrderPosition(string key)
        {
            var id = GetPointId(key);
            List<int> ordered = TablePoints3D.Values.ToList<int>();
            ordered.Sort();
            var orderId = ordered.FindIndex(i => i.Equals(id)) + 1;
            return orderId;
        }

        /// <summary>
        /// Get max id from dictionary
        /// </summary>
        /// <param name="convTable">Id Table</param>
        /// <returns>max id of iddeatornera , starting from 1</returns>
        public int GetMapMaxId(IDictionary<string, int> convTable)
        {
            // Starting at 0 means an empty table yields 0, so the first new id is 1.
            int maxId = 0;

            foreach (var keyval in convTable)
            {
                if (keyval.Value > maxId)
                    maxId = keyval.Value;
            }

            return maxId;
        }

        /// <summary>
        /// Get entity key for id which was generated from this class
        /// </summary>
        /// <param name="convTable">ConvTable</param>
        /// <param name="Id">IDEA id which was generated</param>
        /// <returns></returns>
        public IComparable GetEntityKey(IDictionary<string, int> convTable, int Id)
        {
            IComparable key = null;

            foreach (var keyval in convTable)
            {
                // Does not stop at the first match; if several keys share the id, the last one
                // enumerated is returned.
                if (keyval.Value == Id)
                    key = keyval.Key;
            }

            return key;
        }


        /// <summary>
        /// Gets a value from map
        /// </summary>
        /// <param name="convTable">Dictionary</param>
        /// <param name="name">Key</param>
        /// <returns>-1 if not found element</returns>
        public int GetExEntityId(IDictionary<string, int> convTable, string name)
        {
            int foundId = -1;
            int ftableId;
            if (convTable.TryGetValue(name, out ftableId))
            {
                foundId = ftableId;
            }

            return foundId;
        }

        public int GetEntityId(IDictionary<string, int> convTable, string name)
        {
            int ftableId;
            if (convTable.TryGetValue(name, out ftableId))
            {
                return ftableId;
            }
            else
            {
                // New keys get the current maximum plus 1, e.g. ids 1, 2 and 5 give 6; nothing is
                // stored here.
                int maxId = GetMapMaxId(convTable);
                return maxId + 1;
            }
        }
    }
}
