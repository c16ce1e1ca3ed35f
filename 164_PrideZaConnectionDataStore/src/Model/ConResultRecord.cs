using SyneLin.OpenModel.Result;
using LiteDB;
using System;
using SyneLin.OpenModel.Connection;

namespace PrideZa.ConnectionDataStore.Model
{
    /// <summary>
    /// Check results for one connection, keyed by a Guid and stored apart from the connection
    /// record.
    /// </summary>
    public class ConResultRecord
    {

        /// <summary>
        /// Gets or sets the unique identifier of the connection result record.
        /// </summary>
        public Guid Id { get; set; } // Db ObjectId

        /// <summary>
        /// Gets or sets the connection results associated with the connection.
        /// </summary>
        public ConnectionCheckRes Result { get; set; }
    }
}
