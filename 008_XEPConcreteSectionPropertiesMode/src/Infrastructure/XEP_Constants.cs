/*
 * Holds the fixed strings the model shares: folder names for layout storage, names of the layout
 * data caches, and the element and attribute names for XML. Each is const, so its value is
 * compiled into every assembly that references it, and changing one means rebuilding those callers
 * as well.
 */
namespace XEP_ConcreteSectionProperties.Model.Infrastructure
{
    public  static class XEP_Constants
    {
        //-----------------------------------------Internal constants requests -------------------------------------//

        //Folder names
        public const string c_layoutSectionCheckFolderName = "SectionCheck";
        public const string c_layoutNameUnrecognized = "Unrecognized";

        public const string c_layoutLayoutsFolderName = "Layouts";
        
        /// <summary>
        /// Beam, Column, BeamAsSlab and Rectangle appear here as folder names and again below as
        /// XML element names with the same text. They are separate constants, so changing one does
        /// not change its twin.
        /// </summary>
        public const string c_layoutBeamFolderName = "Beam";
        public const string c_layoutColumnFolderName = "Column";
        public const string c_layoutBeamAsSlabFolderName = "BeamAsSlab";
        public const string c_layoutRectangleFolderName = "Rectangle";

        //CacheFile Names
        public const string c_xmlElemNameLongitudinalReinforcementLayoutsDataCache = "LongitudinalReinforcementLayoutsDataCache";
        public const string c_xmlElemNameShearReinforcementLayoutsDataCache = "ShearReinforcementLayoutsDataCache";
        public const string c_xmlElemNameFreeLayoutsDataCache = "FreeLayoutsDataCache";

        //XML Names
        public const string c_xmlElemNameBeam = "Beam";
        public const string c_xmlElemNameColumn = "Column"; 
        public const string c_xmlElemNameBeamAsSlab = "BeamAsSlab";
        public const string c_xmlElemNameRectangle = "Rectangle";
        public const string c_xmlElemNameFreeLayouts = "FreeLayouts";
        public const string c_xmlElemNameIcons = "Icons";
        public const string c_xmlElemNameShearReinforcementLayouts = "ShearReinforcementLayouts";
        public const string c_xmlElemNameFreeLayout = "FreeLayout";
        /// <summary>
        /// The two c_xmlAtt constants name XML attributes; the others in this group name elements.
        /// </summary>
        public const string c_xmlAttCrossSectionType = "CrossSectionType";
        public const string c_xmlAttName = "Name";

        public const string c_xmlElemNameCSS = "CSS";
        public const string c_xmlElemNameShape = "Shape";
        public const string c_xmlElemNameShapePoint = "ShapePoint";

        //-----------------------------------------Internal constants requests - END -------------------------------------//

    }
}
