using GALVENO.Geometry3D;
using System;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using System.Runtime.Serialization;

namespace SyneLin.Connections
{
    /// <summary>
    /// Data about specific connection template
    /// </summary>
    [Serializable]
    [DataContract]
    public class TemplateDetailData
    {
        /// <summary>
        /// Gets or sets the description of connection agrement
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets template Id
        /// </summary>
        [DataMember]
        public string TemplateId { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public TemplateDetailData()
        {
        }
    }
}
