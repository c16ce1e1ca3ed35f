using LiteDB;
using System;

namespace PrideZa.ConnectionDataStore.Model
{
    public class ConnectionRecord
    {
        /// <summary>
        /// LiteDB document id of the record; lookups by connection go through ConnIdentifier or
        /// ConnectionPointId instead.
        /// </summary>
        public ObjectId Id { get; set; }
        /// <summary>
        /// Per-record version, kept separately from the database-wide version in DbInfo.
        /// </summary>
        public int Version { get; set; }

		/// <summary>
		/// IdeaConProject.ConnectionId
		/// </summary>
		public Guid ConnIdentifier { get; set; }

        /// <summary>
        /// Id of the connection to be used in SyneLin
        /// </summary>
        public int ConId { get; set; }

        /// <summary>
        /// Fot tmp, not needed to be specified
        /// </summary>
        public int ConnectionPointId { get; set; }

        /// <summary>
        /// Name of the connection
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Flag indicating whether the connection data is stored or not.
        /// </summary>
        public bool HasConnData { get; set; }

        /// <summary>
        /// Flag indicating whether the connection has results assigned
        /// </summary>
        public bool HasResults { get; set; }

        /// <summary>
        /// Flag indicating whether the connection has a thumbnail
        /// </summary>
        public bool HasThumbnail { get; set; }

        /// <summary>
        /// Typology of the connection.
        /// </summary>
        public string TypologyCode { get; set; }

        /// <summary>
        /// Extended typology code of the connection.
        /// </summary>
        public string TypologyCode_V2 { get; set; } // For backward compatibility

        /// <summary>
        /// Extended typology code of the connection.
        /// </summary>
        public string TypologyCodeExtended { get; set; }

		/// <summary>
		/// Flag indicating whether the connection is part of an PrideZa connection project.
		/// </summary>
		public bool IsIdeaConProject { get; set; }

        /// <summary>
        /// Flag indicating whether the connection has load assigned
        /// </summary>
        public bool HasLoad { get; set; }

        /// <summary>
        /// Flag indicating whether the connection has operations assigned
        /// </summary>
        public bool HasOperations { get; set; } //V2 Operations

        /// <summary>
        /// Flag indicating whether the connection should be checked individually.
        /// </summary>
        public bool Check { get; set; }

        /// <summary>
        /// Flag indicating whether the connection has changed in the Structural Model (SM) and needs to be updated.
        /// </summary>
        public bool ChangesInSM { get; set; } // Deprecated - not used. Replaced with hash code compare
    }
}
