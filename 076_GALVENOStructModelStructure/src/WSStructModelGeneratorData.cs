/*
 * Stores one application name for the structural model generator and marks itself modified only
 * when that name changes.
 */
using GALVENO.StructModel;
using GALVENO.Geometry3D;
using System.Xml.Serialization;
using GALVENO.Geometry2D;
using SyneLin.BriviDex;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
    [BriviDexIgnoreClass]
    public class WSStructModelGeneratorData : PersistentBase
    {
        public WSStructModelGeneratorData()
        {
            // The name starts as an empty string rather than null.
            this.appWSName = string.Empty;
        }

        private string appWSName;
        public string AppWSName
        {
            get
            {
                return this.appWSName;
            }
            set
            {
                // Assigning an equal value returns early, so Modify is not called.
                if (value == this.appWSName)
                    return;

                this.appWSName = value;
                this.Modify();
            }
        }
    }
}
