/*
 * Collects property-grid items into a dictionary keyed by id. Each Add method creates one kind of
 * item and fills in its category, display name, tooltip and write access. It stores the item under
 * pgid, or under the property name (or the category id) when no pgid is given. When no source is
 * passed, the builder itself becomes the item's parent. GetResult hands back the collected
 * dictionary and starts an empty one, so later additions never reach a result that was already
 * returned.
 */
using System;
using System.Collections.Generic;
using GALVENO.UI.Common.Controls;
using SyneLin.Controls.PropertyGrid;
using PrideZa.ConDesignProposer.Common;
using LoadTransferType = SyneLin.OpenModel.Connection.LoadTransferType;
using System.Windows.Data;
using GALVENO.Common;
using System.ComponentModel;
using SyneLin.Controls.PropertyGrid.Editors;
using SyneLin.Controls.PropertyGrid.Converters;

namespace ConDesignBrowserUI.PropertyGrid
{
    /// <summary>
    /// Builder pattern for PGEntities
    /// </summary>
    public class PGBuilder
    {
        /// <summary>
        /// This field is public and gets swapped out by GetResult. A reference taken earlier keeps
        /// the old dictionary and sees no later items. If it is set to null, AddPGItem drops items
        /// silently.
        /// </summary>
        public IDictionary<string, IPropertyGridItem> myPropertyCollection;


        public PGBuilder()
        {
            myPropertyCollection = new Dictionary<string, IPropertyGridItem>();
        }

        /// <summary>
        /// Example: after three Add calls, this returns a dictionary with 3 entries and the builder
        /// then holds 0.
        /// </summary>
        public IDictionary<string, IPropertyGridItem> GetResult()
        {
            IDictionary<string, IPropertyGridItem> result = myPropertyCollection;
            myPropertyCollection = new Dictionary<string, IPropertyGridItem>();
            return result;

        }

        /// <summary>
        /// The key is pgid when it is given, otherwise categoryId. PgId is assigned only when pgid
        /// is supplied.
        /// </summary>
        public PGCategory AddCategory(string categoryId,  string categoryDisplayName, string? pgid = null)
        {
            PGCategory itemCategory = new PGCategory(categoryId)            
            {
                DisplayName = categoryDisplayName               
            };

            if (pgid != null)
                itemCategory.PgId = pgid;

            AddPGItem(pgid ?? categoryId, itemCategory);
            return itemCategory;
        }
       
        /// <summary>
        /// This method builds a PGComboButtons with a null button argument. Here pgid serves only
        /// as the dictionary key; the item's PgId is not assigned.
        /// </summary>
        public PGCombo AddEnum(string categoryId, string propertyName, string displayName, string tooltip, IEnumerable<ListItemData> items, object source = null, string displayMemberPath = null, string selectedValuePath = null, bool readOnly = false, string? pgid = null)
        {
            PGComboButtons combo = new PGComboButtons(propertyName, source ?? this, items, null)
            {
                CanWrite = !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                DisplayMemberPath = displayMemberPath,               
                SelectedValuePath = selectedValuePath,
                ToolTip = tooltip,
                
            };

            AddPGItem(pgid ?? propertyName, combo);
            return combo;
        }

        /// <summary>
        /// AddString and AddBool build the same plain PGItem with the same settings.
        /// </summary>
        public PGItem AddString(string categoryId, string propertyName, string displayName, string? tooltip = null, object source = null, bool readOnly = false, string? pgid = null)
        {
            PGItem pgItem = new PGItem(propertyName, source ?? this)
            {
                CanWrite = !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                ToolTip = tooltip,                
            };
            SetPgId(pgItem, pgid);

            AddPGItem(pgid ?? propertyName, pgItem);
            return pgItem;
        }

        /// <summary>
        /// The toggle states of the new item are seeded once from loadTransferType.
        /// </summary>
        public PGItem AddLoadTransferButtons(string categoryId, string propertyName, string displayName, LoadTransferType loadTransferType, string? tooltip = null, object source = null, bool readOnly = false, string? pgid = null)
        {
            StackPanelWithButtonsPGItem pgItem = new StackPanelWithButtonsPGItem(propertyName, source ?? this, loadTransferType)
            {
                CanWrite = !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                ToolTip = tooltip,
            };
            SetPgId(pgItem, pgid);

            AddPGItem(pgid ?? propertyName, pgItem);
            return pgItem;
        }

        /// <summary>
        /// displayAllThreeIcons is passed straight through to the icon item.
        /// </summary>
        public PGItem AddLoadTransferIcons(string categoryId, string propertyName, string displayName, LoadTransferType loadTransferType, bool displayAllThreeIcons, string? tooltip = null, object source = null, bool readOnly = false, string? pgid = null)
        {
            StackPanelWithIconsPGItem pgItem = new StackPanelWithIconsPGItem(propertyName, source ?? this, loadTransferType, displayAllThreeIcons)
            {
                CanWrite = !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                ToolTip = tooltip,
            };
            SetPgId(pgItem, pgid);

            AddPGItem(pgid ?? propertyName, pgItem);
            return pgItem;
        }

        /// <summary>
        /// ratingPoints defaults to 5 and is handed to the RatingPGItem constructor.
        /// </summary>
        public PGItem AddRating(string categoryId, string propertyName, string displayName, string? tooltip = null, object source = null, bool readOnly = false, int ratingPoints = 5, string? pgid = null)
        {
            RatingPGItem pgItem = new RatingPGItem(propertyName, source ?? this, ratingPoints)
            {
                CanWrite = !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                ToolTip = tooltip
            };

            SetPgId(pgItem, pgid);

            AddPGItem(pgid ?? propertyName, pgItem);
            return pgItem;
        }

        public PGItem AddBool(string categoryId, string propertyName, string displayName, string? tooltip = null, object source = null, bool readOnly = false, string? pgid = null)
        {
            PGItem pgItem = new PGItem(propertyName, source ?? this)
            {
                CanWrite = !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                ToolTip = tooltip,
            };
            SetPgId(pgItem, pgid);

            AddPGItem(pgid ?? propertyName, pgItem);
            return pgItem;
        }

        /// <summary>
        /// Unlike AddEnum, this passes an empty button array rather than null.
        /// </summary>
        public PGItem AddCombo(string categoryId, string propertyName, string displayName, string displayMemberPath, IEnumerable<object> collection, object source = null, bool readOnly = false, string? pgid = null)
        {
            PGComboButtons combo = new PGComboButtons(propertyName, source ?? this, collection, new PGComboButtons.ComboButton[] { })
            {
                CanWrite = !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                DisplayMemberPath = displayMemberPath,
            };

            SetPgId(combo, pgid);
            AddPGItem(pgid ?? propertyName, combo);
            return combo;
        }

        /// <summary>
        /// The item is stored under pgid as given, and its own PgId is left unchanged.
        /// </summary>
        public void AddCustomItem(IPropertyGridItem item, string pgid)
        {
            AddPGItem(pgid, item);
        }

        /// <summary>
        /// The converter is optional, and tooltip must be passed but may be null.
        /// </summary>
        public PGItem AddTextBlock(string categoryId, string propertyName, string displayName, string? tooltip, IValueConverter? converter = null, object source = null, bool readOnly = false, string? pgid = null)
        {
            TextBlockPGItem textBlockItem = new TextBlockPGItem(propertyName, source ?? this)
            {
                CanWrite= !readOnly,
                Category = categoryId,
                DisplayName = displayName,
                ToolTip = tooltip,
                Converter = converter,
            };

            SetPgId(textBlockItem, pgid);

            AddPGItem(pgid ?? propertyName, textBlockItem);
            return textBlockItem;
        }

        /// <summary>
        /// A null pgid leaves the item's existing PgId as it is.
        /// </summary>
        private void SetPgId(PGItem item, string? pgid)
        {
            if (pgid != null)
                item.PgId = pgid;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate id. Example: two AddString calls
        /// with the same propertyName and no pgid.
        /// </summary>
        private void AddPGItem(string id, IPropertyGridItem item)
        {
            myPropertyCollection?.Add(id, item);
        }

        /// <summary>
        /// Returns null when the id is absent or the dictionary is null.
        /// </summary>
        private IPropertyGridItem? GetPGItem(string id)
        {
            if (myPropertyCollection != null && myPropertyCollection.TryGetValue(id, out IPropertyGridItem? item))
            {
                return item;
            }

            return null;
        }


    }
}
