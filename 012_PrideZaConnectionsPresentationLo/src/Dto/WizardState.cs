using PrideZa.Connections.PresentationLogic.Enums;
using System;
using System.Configuration;

namespace PrideZa.Connections.PresentationLogic.Dto
{
    /// <summary>
    /// Represents saved state of wizard.
    /// </summary>
    [Serializable]
    [SettingsSerializeAs(System.Configuration.SettingsSerializeAs.Xml)]
    public class WizardState
    {
        /// <summary>
        /// Gets or sets name of geometry definition.
        /// </summary>
        public string SelectedGeometryDefinition { get; set; }

        /// <summary>
        /// Gets or sets id of connection design item.
        /// </summary>
        public Guid? SelectedDesignItem { get; set; }

        /// <summary>
        /// Gets or sets selected form code of bearing member.
        /// </summary>
        public FormCodeSimplified SelectedBearingMember { get; set; }

        /// <summary>
        /// Gets or sets selected form code of connected member.
        /// </summary>
        public FormCodeSimplified SelectedConnectedMember { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether predefined typologies are presented.
        /// </summary>
        public bool IsPredefinedSelected { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether typologies from installed company packages are presented.
        /// </summary>
        public bool IsCompanySelected { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether typologies from installed personal packages are presented.
        /// </summary>
        public bool IsPersonalSelected { get; set; }
    }
}
