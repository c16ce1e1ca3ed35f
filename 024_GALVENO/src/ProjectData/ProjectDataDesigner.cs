using GALVENO.DataModel;
using System;

namespace GALVENO.ProjectData
{
    public class ProjectDataDesigner : PersistentBase, IProjectDataDesigner, ICloneable
    {
        /// <summary>
        /// Can be null after loading a record stored before this field existed; OnLoad restores it.
        /// </summary>
        DocumentSettingDesigner documentSetting = null;
        /// <summary>
        /// The constructor
        /// </summary>
        public ProjectDataDesigner()
        {
            documentSetting = new DocumentSettingDesigner();
        }
        /// <summary>
        /// The Doc setting
        /// </summary>
        public IDocumentSettingDesigner DocumentSetting
        {
            get { return documentSetting; }
        }

        /// <summary>
        /// OnLoad method, make sure to call if you overriden, it initializes DocumentSetting
        /// </summary>
        public override void OnLoad()
        {
            // The base load must run first so the stored fields, including documentSetting, are
            // read before the null check.
            base.OnLoad();
            // setting DocumentSetting if null, it is when the project is initialized old one without DocumentSetting
            if (documentSetting == null)
            {
                documentSetting = new DocumentSettingDesigner();
                // Marks the record modified so the newly created default setting is written back
                // on the next commit.
                Modify();
            }
        }

        /// <summary>
        /// Clone a new instance
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            var copy = new ProjectDataDesigner();
            // Clones the setting through Perst's clone so the copy does not share the setting
            // object with the original.
            copy.documentSetting = ((Perst.Persistent)this.documentSetting).Clone() as DocumentSettingDesigner;
            return copy;
        }
    }
}
