using GALVENO.DataModel;
using GALVENO.DataModel.Materials;
using System.Collections.Generic;

namespace GALVENO.StructModel.Libraries.CrossSection
{
    /// <summary>
    /// component creep coefficient attribute
    /// </summary>
    public class ComponentsCreepCoefficientAttribute : PersistentBase, IComponentsCreepCoefficientAttribute
    {
        /// <summary>
        /// Creates non-initialized instance of ComponentsCreepCoefficientAttribute
        /// and creates dictionaries of components.
        /// </summary>
        public ComponentsCreepCoefficientAttribute() : base()
        {
            // The dictionary is created once here and never replaced, so callers can keep the
            // reference from Components and see later changes.
            components = new Dictionary<int,IComponentCreepCoefficientDataItem>();
        }

        /// <summary>
        /// Dictionary of components - ID and attribute
        /// </summary>
        public System.Collections.Generic.IDictionary<int, IComponentCreepCoefficientDataItem> Components
        {
            // Returns the live dictionary, not a copy; adding or removing entries does not call
            // Modify, so the owner is not marked as changed.
            get
            {
                return components;
            }
        }

        #region Private members
        private System.Collections.Generic.IDictionary<int, IComponentCreepCoefficientDataItem> components;
        #endregion


    }
}
