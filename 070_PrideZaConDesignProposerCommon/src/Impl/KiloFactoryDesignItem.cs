using System.Text.Json.Serialization;

namespace PrideZa.ConDesignProposer.Common.Impl
{
    /// <summary>
    /// Represents a container of a connection design item (e.g. designs in the CBD database).
    /// </summary>
    public class KiloFactoryDesignItem
    {
        /// <summary>
        /// Gets or sets the design item.
        /// </summary>
        public ConDesignItem ConDesignItem { get; set; }

        /// <summary>
        /// Gets or sets the URL for the design item picture.
        /// </summary>
        public string PictureUrl { get; set; }

        /// <summary>
        /// Gets or sets the URL for the CON project.
        /// </summary>
        public string ProjectUrl { get; set; }

        /// <summary>
        /// Gets or sets the URL for 3d scene of CON project.
        /// </summary>
        public string Scene3dUrl { get; set; }

        /// <summary>
        /// The JSON name is fixed by System.Text.Json. The default applies when the property is
        /// absent during deserialization and is written out if left unset.
        /// </summary>
        [JsonPropertyName("templateType")]
        public string TemplateType { get; set; } = "connection_capacity";
    }
}
