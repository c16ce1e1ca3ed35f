using Lorvara.TSDCellbeam.Helpers;
using System;
using System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Model
{
    /// <summary>
    /// A named group of CellBeam models that can hold nested groups in ModelGroupCollection.
    /// </summary>
    public class WBeamModelGroup : WBeamObject
    {
        /// <summary>
        /// Get and Set ModelGroup Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Model Group is used for grouping multiple CellBeam models
        /// This property acts as a description - It is only used to
        /// display the detailed information about the model group.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Model Group Unique ID - only used to find the model group
        /// in the collection if any models are part of the model group.
        /// </summary>
        public string SerializableGUID { get; set; }

        /// <summary>
        /// When the model group description was last edited
        /// </summary>
        public DateTime LastModified { get; set; }

        /// <summary>
        /// Gets and Sets the tree control Node Index
        /// In the format:
        ///  <value>-1 = Collapsed Model Group</value>
        ///  <value>
        ///     0 = Row Index No Group
        ///     1 = Row Index Group 1
        ///     2 = Row Index Group 1 NoGroup 0
        ///     3 = Row Iindex Group 1 NoGroup 1
        ///  </value>
        /// 
        ///  etc
        ///  
        /// </summary>
        public string TreeIndex { get; set; }

        /// <summary>
        /// Gets and Sets whether the tree control Node has been expanded
        /// </summary>
        public bool Expanded { get; set; }

        public WBeamCollection ModelGroupCollection { get; set; }

        public WBeamModelGroup()
        {
            Handle = 1024;
            // A fresh GUID on every construction; loading overwrites it with the saved one.
            SerializableGUID = Guid.NewGuid().ToString();
            // Created here because loading only fills an existing instance, and a null collection
            // would stay null. Items are written as ModelGroup elements after a Count element.
            ModelGroupCollection = new WBeamCollection(1011,
                                                       "ModelGroup", "Count", new Type[] { typeof(WBeamModelGroup) });
        }
        internal override void Process(XElement xe, Helpers.LorvaraProcessType pType)
        {
            // Element order in the file follows these calls. Reading looks elements up by name,
            // and every one must be present.
            xe.Process<WBeamModelGroup, string>(this, x => x.Name, pType);
            xe.Process<WBeamModelGroup, string>(this, x => x.SerializableGUID, pType);
            xe.Process<WBeamModelGroup, string>(this, x => x.Description, pType);
            xe.Process<WBeamModelGroup, DateTime>(this, x => x.LastModified, pType);
            xe.Process<WBeamModelGroup, WBeamCollection>(this, x => x.ModelGroupCollection, pType);
            xe.Process<WBeamModelGroup, string>(this, x => x.TreeIndex, pType);
            xe.Process<WBeamModelGroup, bool>(this, x => x.Expanded, pType);
        }
    }
}
