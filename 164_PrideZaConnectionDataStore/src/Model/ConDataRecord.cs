using ConModeler.Data;
using LiteDB;
using System;

namespace PrideZa.ConnectionDataStore.Model
{
    /// <summary>
    /// Connection design data kept apart from the connection record and keyed by a Guid.
    /// </summary>
    public class ConDataRecord
    {

        /// <summary>
        /// Gets or sets the unique identifier of the connection data record.
        /// </summary>
        public Guid Id { get; set; } // Db ObjectId

        /// <summary>
        /// Gets or sets the connection data associated with the connection data record.
        /// </summary>
        public ConnData ConnData { get; set; }
    }
}
