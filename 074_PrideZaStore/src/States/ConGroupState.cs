using System.Collections.Generic;


namespace PrideZa.Store.States
{
    /// <summary>
    /// A collection of connection which are grouped because those are the same.
    /// </summary>
    public class ConGroupState
    {
        public ConGroupState()
        {
            ConnectionStates = new Dictionary<int, ConnectionState>();
        }

        /// <summary>
        /// A shallow copy: ConnectionStates is the same dictionary instance as in src.
        /// ConnectionsState.Clone replaces it when the group must be separate.
        /// </summary>
        public ConGroupState(ConGroupState src)
        {
            Name = src.Name;
            Id = src.Id;
            MasterConnectionState = src.MasterConnectionState;
            // Shared reference; adding to either group's dictionary changes both.
            ConnectionStates = src.ConnectionStates;
            ValidationState = src.ValidationState;
        }

        /// <summary>
        /// A name of the group resulting from the name of the master connection + shrinking the name of the other connections in the group
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Unique identification of a connection group.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// A connection presending the whole group
        /// </summary>
        public ConnectionState MasterConnectionState { get; set; }

        /// <summary>
        /// States of connections for future use.
        /// </summary>
        public Dictionary<int, ConnectionState> ConnectionStates { get; set; }

        /// <summary>
        /// If the connection group is valid or no.
        /// </summary>
        public ConGroupValidationState ValidationState { get; set; }
    }
}
