/*
 * Describes items for a property grid and fills that description lazily. A subclass puts its items
 * in BuildProperties by calling AddCategory, AddBool, AddNumber and AddString. Each helper appends
 * to a private list. That list is created, and BuildProperties is run, only on the first read of
 * PropertyCollection. NodeVM is one such subclass. It shows its Id and Name as read-only items in
 * the default category and carries the node's point, its beams and its model items.
 */
using SyneLin.Common;
using SyneLin.Controls.PropertyGrid;
using System.Collections.Generic;
using SyneLin.Wizard;
using GALVENO.Geometry3D;

namespace SyneLin.Wizard
{
  /// <summary>
    /// Provides node description for a PropertyGrid
    /// </summary>
    public class NodeVM : BIMBaseClass
    {
        /// <summary>
        /// Uses the shared DefaultCategory id for the category and both items; the true arguments
        /// make Id and Name read-only, and the null source makes the node itself the binding
        /// source.
        /// </summary>
        protected override void BuildProperties()
        {
            AddCategory(DefaultCategory, "Properties");
            AddNumber(DefaultCategory, "Id", "Id", null, null, null, true);
            AddString(DefaultCategory, "Name", "Name", null, null, true);
        }
        public string Name { get; set; }
        public int Id { get; set; }
        public IPoint3D Point3D { get; set; }

        public IList<BeamVM> MembersList { get; set; }

        public override string ToString()
        {
            // Returns Name unchanged, so a node whose Name was never set gives null.
            return Name;
        }


        /// <summary>
        /// bimm member geometry in connection scene
        /// </summary>
        public List<BIMBaseClass> ModelItemsProp { get; set; } = new List<BIMBaseClass>();



    }

    public abstract class PropertyGridViewModel : PrideZa.Mvvm.Vm.BindableBase
    {
        /// <summary>
        /// Only the category id; the text the grid shows comes from the display name given to
        /// AddCategory.
        /// </summary>
        protected const string DefaultCategory = "dc";

        protected abstract void BuildProperties();

        private List<IPropertyGridItem> propertyCollection;
        public IEnumerable<IPropertyGridItem> PropertyCollection
        {
            get
            {
                // The list is built once per instance; later reads return the same list without
                // calling BuildProperties again.
                if (propertyCollection == null)
                {
                    // The list must exist before BuildProperties runs, because every Add helper
                    // appends through a null-conditional call and drops its item while the list is
                    // null.
                    propertyCollection = new List<IPropertyGridItem>();
                    BuildProperties();
                }
                return propertyCollection;
            }
        }
        // ---------------------------
        // support propertry categories             
        protected PGItem AddBool(string categoryId, string propertyName, string displayName, string tooltip = null, IUnitData unit = null, object source = null, bool readOnly = false)
        {
            // When no source is given, the item binds to the view model itself; readOnly is stored
            // inverted as CanWrite.
            var res = new PGItem(propertyName, source ?? this)
            {
                CanWrite = !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                ToolTip = tooltip,
            };
            // Unit is assigned only when one is passed, otherwise the PGItem keeps its own value.
            if (unit != null)
            {
                res.Unit = unit;
            }
            propertyCollection?.Add(res);
            return res;
        }

        /// <summary>
        /// Appends the category to the list in the same order as the items, so a category added
        /// before its items is listed before them.
        /// </summary>
        protected PGCategory AddCategory(string categoryId, string categoryDisplayName)
        {
            PGCategory category = new PGCategory(categoryId)
            {
                DisplayName = categoryDisplayName
            };

            propertyCollection?.Add(category);

            return category;
        }

        protected PGItem AddNumber(string categoryId, string propertyName, string displayName, string tooltip = null, IUnitData unit = null, object source = null, bool readOnly = false)
        {
            var res = new PGItem(propertyName, source ?? this)
            {
                CanWrite = !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                ToolTip = tooltip
            };
            if (unit != null)
            {
                res.Unit = unit;
            }
            propertyCollection?.Add(res);
            return res;
        }

        /// <summary>
        /// Same as AddNumber except that it takes no unit.
        /// </summary>
        protected PGItem AddString(string categoryId, string propertyName, string displayName, string tooltip = null, object source = null, bool readOnly = false)
        {
            var res = new PGItem(propertyName, source ?? this)
            {
                CanWrite = !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                ToolTip = tooltip
            };
            propertyCollection?.Add(res);
            return res;
        }
     
  
    }
}
