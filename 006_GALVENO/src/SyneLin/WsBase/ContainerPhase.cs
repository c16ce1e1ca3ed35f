using System;
using System.Runtime.Serialization;

namespace SyneLin.WsBase
{
    /// <summary>
    /// Phase of a container
    /// </summary>
    [Serializable]
    [DataContract]
    public class ContainerPhase
    {
        #region constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ContainerPhase()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID of phase</param>
        /// <param name="name">Name of phase</param>
        public ContainerPhase(Int32 id, String name)
        {
            // Neither value is checked, so any id, including zero or negative, and a null name are
            // stored as given.
            Id = id;
            Name = name;
		}

		#endregion

		#region properties

		/// <summary>
		/// ID of phase
		/// </summary>
		[DataMember]
		public Int32 Id { get; set; }

        /// <summary>
        /// Name of phase
        /// </summary>
        [DataMember]
        public String Name { get; set; }

		#endregion
	}
}
