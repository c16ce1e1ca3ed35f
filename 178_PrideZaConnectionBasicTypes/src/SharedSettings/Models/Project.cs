/*
 * Holds project identification as a single Shared group of free-text fields plus a project date.
 */
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    public class Project
    {
        public ProjectIdentification ProjectIdentification { get; set; }
    }
    
    [KeyPrefix("Shared")]
    public class ProjectIdentification
    {
        public string ProjectName { get; set; }
        public string ProjectNumber { get; set; }
        public string ProjectAuthor { get; set; }
        public string ProjectDescription { get; set; }
        /// <summary>
        /// ProjectDate is a DateTime value type, so when unset it holds DateTime.MinValue rather
        /// than null; the string fields start as null.
        /// </summary>
        public DateTime ProjectDate { get; set; }
        public string UserNotes { get; set; }
        public string ProjectItemName { get; set; }
        public string ProjectItemDescription { get; set; }
    }
}
