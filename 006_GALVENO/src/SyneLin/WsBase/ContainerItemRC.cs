using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SyneLin.WsBase
{
    /// <summary>
    /// Result class item of the loading lists: the items (combination lists) it holds
    /// </summary>
    [Serializable]
    [DataContract]
    public class ContainerItemRC
    {
        /// <summary>
        /// Items held by the result class
        /// </summary>
        [DataMember]
        public List<ContainerItem> ItemsRC { get; set; } = new List<ContainerItem>();
    }
}
