using System;
using System.ComponentModel.DataAnnotations;
using PrideZa.ConDesignProposer.Common.Impl;
using LoadTransferType = SyneLin.OpenModel.Connection.LoadTransferType;

namespace PrideZa.ConDesignProposer.Common
{
    public class ConDesignItem : IConDesignItem
    {
        /// <summary>
        /// The current version of the design-data format. Version below is set separately and is
        /// not checked against it.
        /// </summary>
        public const string CDI_Data_CurrentVersion = "7";

        public Guid PictureId {get; set;}
        public string Version { get; set; }
          
        /// <summary>
        /// Only enforced where DataAnnotations validation is run; assigning a value does not check
        /// it.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Name { get; set; }
        /// <summary>
        /// Starts non-null, which ToCdiDocument relies on when reading the typology.
        /// </summary>
        public ConDesignData DesignData { get; set; } = new ConDesignData();

        /// <summary>
        /// Gets or sets the <see cref="OwnerId"/> of this <see cref="ConDesignItem"/> is associated with.
        /// </summary>
        public string OwnerId { get; set; }
        public string DesignCode { get; set; }
        /// <summary>
        /// Compared with the built-in set id by IsIdeaSetItem.
        /// </summary>
        public Guid ConDesignSetId { get; set; }
        public Guid ConDesignItemId { get; set; }
        public string CompanyName { get; set; }

        public DateTime Created { get; set; }
        /// <summary>
        /// Uses the LoadTransferType from the alias above, not any same-named type in this
        /// namespace.
        /// </summary>
        public LoadTransferType LoadTransferType { get; set; }
        public string AuthorName { get; set; }
        public bool Activity { get; set; }
        public bool Priority { get; set; }
        public bool Imported { get; set; }

        /// <summary>
        /// Determines wheter the design item is parametric = with infinite count of cross-sections
        /// </summary>
        public bool IsParametric { get; set; }

        public MachineLearningStatus MachineLearningStatus { get; set; }

        /// <summary>
        /// list of machine learning model versions separated by comma
        /// </summary>
        public string MachineLearningAvailableVersions { get; set; }
    }
}
