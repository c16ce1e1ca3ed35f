/*
 * Two small data holders: an immutable pair of type and id, and a point id together with the ids
 * of the members that meet there.
 */
using System.Collections.Generic;

namespace ElroLiaToIOMLib
{
    class ImportedDataItem
    {
        private int id;
        private int typ;

        public ImportedDataItem(int typ, int id)
        {
            this.typ = typ;
            this.id = id;
        }

        public int Typ { get => typ; }
        public int Id { get => id; }
    }

    public class ConnectionPointData
    {
        public int IdPoint;
        /// <summary>
        /// A HashSet, so a member id added twice is stored once.
        /// </summary>
        public HashSet<int> ConnectedMembers;
        public ConnectionPointData()
        {
            ConnectedMembers = new HashSet<int>();
            // 0 is the starting point id until a caller assigns one.
            IdPoint = 0;
        }
    }

}
