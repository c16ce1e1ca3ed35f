using GALVENO.DataModel;
using GALVENO.DataModel.Materials;
using System.Collections.Generic;

namespace GALVENO.StructModel.Libraries.CrossSection
{
    /// <summary>
    /// component temperature profile attribute
    /// </summary>
    public class ComponentsThermalAttribute : PersistentBase, IComponentsThermalAttribute
    {
        /// <summary>
        /// Creates non-initialized instance of ComponentsThermalAttribute
        /// and creates dictionaries of components.
        /// </summary>
        public ComponentsThermalAttribute() : base()
        {
            // Created once and never reassigned, so a reference taken from Components stays valid
            // for the object's lifetime.
            components = new Dictionary<int, IComponentThermalDataItem>();
        }

        /// <summary>
        /// Dictionary of components - ID and attribute
        /// </summary>
        public System.Collections.Generic.IDictionary<int, IComponentThermalDataItem> Components
        {
            // Exposes the stored dictionary itself; edits made through it bypass Modify and leave
            // the attribute unmarked as changed.
            get
            {
                return components;
            }
        }

        #region Private members
        private System.Collections.Generic.IDictionary<int, IComponentThermalDataItem> components;
        #endregion
    }
}
