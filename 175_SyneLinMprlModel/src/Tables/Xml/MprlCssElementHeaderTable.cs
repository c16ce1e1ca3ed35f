using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SyneLin.MprlModel.Tables.Xml
{
    /// <summary>
    /// Custom mprl table.
    /// </summary>
    public class MprlCssElementHeaderTable : MprlElementHeaderTableBase
    {
        /// <summary>
        /// AllTypes is the default and means the table is not limited to one cross-section type.
        /// </summary>
        private CssType crossSectionType;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MprlCssElementHeaderTable()
        {
            crossSectionType = CssType.AllTypes;
        }

        /// <summary>
        /// Optional property to constraint table to a specific cross-section type.
        /// </summary>
        public CssType CrossSectionType
        {
            get { return crossSectionType; }
            set { crossSectionType = value; }
        }
    }
   
}
