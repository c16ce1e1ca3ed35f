using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;
using SyneLin.MprlModel.Tables.Xml;
using System.Text.Json.Nodes;
using SyneLin.MprlModel.CrossSections;
using System.Security.Cryptography.X509Certificates;

namespace SyneLin.MprlModel.Tables.Xml
{   
    /// <summary>
    /// The class containing all the tables of one MPRL database file.
    /// </summary>
    public class MprlDBRoot
    {
        /// <summary>
        /// All lists and indexes are created in the constructor and have no setters, so they are
        /// never null.
        /// </summary>
        private IList<MprlTableTypeContainer> tableTypeContainerList;
        private MprlElementTable crossSectionIndex;
        private MprlElementTable materialIndex;
        private MprlElementTable plateThicknessIndex;
        private MprlElementTable steelStrandsIndex;
        private MprlElementTable fastenersIndex;        
        private string version;

        /// <summary/>
        public MprlDBRoot()
        {
            // New roots carry format version "2.0". A loaded file can overwrite it through the
            // Version setter.
            this.version = "2.0";
            this.tableTypeContainerList = new List<MprlTableTypeContainer>();
            this.crossSectionIndex = new MprlElementTable();
            this.materialIndex = new MprlElementTable();            
            this.plateThicknessIndex = new MprlElementTable();
            this.steelStrandsIndex = new MprlElementTable();
            this.fastenersIndex = new MprlElementTable();
        }
        /// <summary>
        /// The Table Container objects.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IList<MprlTableTypeContainer> TableTypeContainerList
        {
            // The list is exposed directly. MprlDBFactory adds containers to it, and callers can
            // too.
            get { return this.tableTypeContainerList; }
        }

        /// <summary>
        /// Element index for cross-sections, contains the <see cref="CssType"/> 
        /// constraint on this database level. The cross-section types are added how they are created in other tables.
        /// </summary>        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MprlElementTable CrossSectionIndex
        {
            get
            {
                return this.crossSectionIndex;
            }
        }

        /// <summary>
        /// Element index for materials, contains the <see cref="MaterialType"/> 
        /// constraint on this database level. The material types are added how they are created in other tables.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MprlElementTable MaterialIndex
        {
            get
            {
                return this.materialIndex;
            }
        }

        /// <summary>
        /// Element index for plates, contains the <see cref="PlateThicknessType"/> 
        /// constraint on this database level. The plate types are added how they are created in other tables.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MprlElementTable PlateThicknessIndex
        {
            get
            {
                return this.plateThicknessIndex;
            }
        }

        /// <summary>
        /// Element index for steel strands, contains the <see cref="SteelStrandType"/> 
        /// constraint on this database level. The steel strand types are added how they are created in other tables.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MprlElementTable SteelStrandsIndex
        {
            get
            {
                return this.steelStrandsIndex;
            }
        }

        /// <summary>
        /// Element index for fasteners, contains the <see cref="FastenerType"/> 
        /// constraint on this database level. The fastener types are added how they are created in other tables.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MprlElementTable FastenersIndex
        {
            get
            {
                return this.fastenersIndex;
            }
        }

        /// <summary>
        /// Version of the database format.
        /// </summary>
        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }
    }
}
