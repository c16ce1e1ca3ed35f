using System.Xml.Serialization;
using Ralnelix.EsaPT.FemData;

namespace Ralnelix.Common.Utilities
{
    /// <summary>
    /// This class hold the data that is displayed in the Tortetra Link to Revit Manager.
    /// </summary>
    public class ChangesReviewManagerData
    {
        /// <summary>
        /// Rows start out selected, so a new change is included unless the user clears it.
        /// </summary>
        public ChangesReviewManagerData()
        {
            this.IsSelected = true;
        }

        /// <summary>
        /// The element ID is stored as a plain int so the class can be serialized to XML without
        /// the host's ElementId type.
        /// </summary>
        public int             RevitElementId          { get; set; }
        public string          RevitElementCategory    { get; set; }
        public string          RevitElementSectionName { get; set; }
        public string          RevitElementMaterial    { get; set; } 
        public ChangeType      ChangeType              { get; set; }
        public bool            IsSelected              { get; set; }
        // TORTETRA Member Properties
        public string          TortetraMemberName          { get; set; }
        public string          TortetraMemberType          { get; set; }
    }
}
