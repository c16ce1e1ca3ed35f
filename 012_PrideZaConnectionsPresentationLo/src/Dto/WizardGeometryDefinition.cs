using PrideZa.ConDesignProposer.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PrideZa.Connections.PresentationLogic.Dto
{
    /// <summary>
    /// Geometry definition of Wizard used in neutral representation.
    /// </summary>
    public class WizardGeometryDefinition
    {
        /// <summary>
        /// Gets or sets neutral name of geometry.
        /// </summary>
        /// <remarks>
        /// It depends on directory name.
        /// </remarks>
        [JsonIgnore]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets neutral tooltip.
        /// </summary>
        public string Tooltip { get; set; }

        /// <summary>
        /// Gets or sets row where definition is located in grid.
        /// </summary>
        public int Row { get; set; }

        /// <summary>
        /// Gets or sets column where definition is located in grid.
        /// </summary>
        public int Column { get; set; }

        /// <summary>
        /// Gets or sets relative path to picture starting from Settings directory.
        /// </summary>
        public string PicturePath { get; set; }

        /// <summary>
        /// Gets or sets if geometry has concrete block.
        /// </summary>
        public bool HasConcreteBlock { get; set; }

        /// <summary>
        /// Gets or sets if connection geometry ignores inclination.
        /// </summary>
        public bool IgnoreInclination { get; set; }

        /// <summary>
        /// Gets or sets collection of typologies used for filtering.
        /// </summary>
        public ICollection<ConTypology> FilterTypologies { get; set; }

        /// <summary>
        /// Gets or sets simplified description how to create connection geometry.
        /// </summary>
        public WizardCreateGeometry CreateGeometry { get; set; }
    }
}
