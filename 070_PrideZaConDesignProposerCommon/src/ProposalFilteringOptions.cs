using System;

namespace PrideZa.ConDesignProposer.Common
{
    using SyneLin.OpenModel;
    using System;

    /// <summary>
    /// Defines options of filtering design set items.
    /// </summary>
    public class ProposalFilteringOptions
    {
        /// <summary>
        /// Only the constructor assigns this value, because the CurrentDesignCode setter is
        /// private.
        /// </summary>
        CountryCode currentDesignCode;
        public ProposalFilteringOptions(CountryCode currentDesignCode)
        {
            // Initialize runs before the design code is stored, and every criterion starts at
            // Ignore, null or empty. A fresh instance is therefore inactive until a criterion is
            // set.
            Initialize();
            this.currentDesignCode = currentDesignCode;
        }
        /// <summary>
        /// Creates a new instance of <see cref="ProposalFilteringOptions"/> from the connection's typology.
        /// </summary>
        /// <param name="requiredTypology">The connection's typology to filter for.</param>
        /// <returns>New instance of <see cref="ProposalFilteringOptions"/>.</returns>
        public static ProposalFilteringOptions FromRequiredTypology(ConTypology requiredTypology, CountryCode currentDesignCode)
        {
            // Setting RequiredTypology alone makes IsActive true, so the typology check and
            // ordering apply.
            var options = new ProposalFilteringOptions(currentDesignCode)
            {
                RequiredTypology = requiredTypology
            };            
            return options;
        }

        /// <summary>
        /// Gets or sets an object containing the filter over the design set type.
        /// </summary>
        public DesignSetTypeFilterCriteria DesignSetTypeFilterCriteria { get; set; }

        /// <summary>
        /// Gets or sets the required typology filter.
        /// </summary>
        public ConTypology RequiredTypology { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered must contain bolted manufacturing operation or can contain any or must not contain the bolted manufacturing operation.
        /// </summary>
        public TripleState Bolted { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered must contain welded manufacturing operation or can contain any or must not contain the welded manufacturing operation.
        /// </summary>
        public TripleState Welded { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered must contain and/or cleat manufacturing operation or can contain any or must not contain the the cleat manufacturing operation.
        /// </summary>
        public TripleState Cleat { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered must contain anchoring manufacturing operation or can contain any or must not contain the the anchoring manufacturing operation.
        /// </summary>
        public TripleState Anchor { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered must contain modification manufacturing operation or can contain any or must not contain the the modification manufacturing operation.
        /// </summary>
        public TripleState Modification { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered must have moment load transfer or can contain any or must not contain the moment load transfer.
        /// </summary>
        public TripleState Moment { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered must have shear load transfer or can contain any or must not contain the shear load transfer.
        /// </summary>
        public TripleState Shear { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered must have truss load transfer or can contain any or must not contain the truss load transfer.
        /// </summary>
        public TripleState Truss { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered must be parametric or can contain any or must not be parametric.
        /// </summary>
        public TripleState Parametric { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered must have bearing member inclination within the tolerance of 10 degrees or can be within any or must not be within tolerance of 10 degrees.
        /// </summary>
        public TripleState Inclination { get; set; }

        /// <summary>
        /// Gets or sets whether the designs filtered will be filtered acc to number of anchors or not.
        /// </summary>
        public TripleState AnchorsInWizard { get; set; }

        /// <summary>
        /// Gets or sets the design code filter.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the current design code
        /// </summary>
        public CountryCode CurrentDesignCode { get => currentDesignCode; private set => currentDesignCode = value; }

        /// <summary>
        /// Gets whether the filter is active on any design item property.
        /// </summary>
        public bool IsActive => this.DesignSetTypeFilterCriteria != null || !string.IsNullOrWhiteSpace(this.Code) || this.Welded != TripleState.Ignore || this.Bolted != TripleState.Ignore || this.Cleat != TripleState.Ignore || this.Anchor != TripleState.Ignore || this.Modification != TripleState.Ignore || this.Moment != TripleState.Ignore || this.Shear != TripleState.Ignore || this.Truss != TripleState.Ignore || this.Parametric != TripleState.Ignore || this.Inclination != TripleState.Ignore || this.AnchorsInWizard != TripleState.Ignore || this.RequiredTypology != null;

        /// <inheritdoc cref="Object.ToString"/>
        public override string ToString()
        {
            // The summary omits Modification, Moment, Shear, Truss and Parametric, so log lines do
            // not show those criteria.
            if (this.IsActive)
                return $"design sets = {(this.DesignSetTypeFilterCriteria != null ? $"(idea = {this.DesignSetTypeFilterCriteria.IdeaSet}, company = {this.DesignSetTypeFilterCriteria.CompanySet}, private = {this.DesignSetTypeFilterCriteria.PrivateSet})" : "none")}, required typology = {(this.RequiredTypology!=null ? this.RequiredTypology.ToString() : "none")}, code = {this.Code}, bolted = {this.Bolted}, welded = {this.Welded}, cleat = {this.Cleat}, anchoring = {this.Anchor}, inclination = {this.Inclination}, anchorsCount = {this.AnchorsInWizard}";
            else
                return $"inactive filter";
        }

        /// <summary>
        /// Initializes this instance of the <see cref="ProposalFilteringOptions"/>.
        /// </summary>
        void Initialize()
        {
            this.DesignSetTypeFilterCriteria = null;
            this.RequiredTypology = null;
            this.Bolted = TripleState.Ignore;
            this.Welded = TripleState.Ignore;
            this.Cleat = TripleState.Ignore;
            this.Anchor = TripleState.Ignore;
            this.Modification = TripleState.Ignore;
            this.Moment = TripleState.Ignore;
            this.Shear = TripleState.Ignore;
            this.Truss = TripleState.Ignore;
            this.Parametric = TripleState.Ignore;
            this.Inclination = TripleState.Ignore;
            this.AnchorsInWizard = TripleState.Ignore;
            // An empty Code counts as no design-code filter, in both IsActive and FilterItem.
            this.Code = string.Empty;
        }
    }
}
