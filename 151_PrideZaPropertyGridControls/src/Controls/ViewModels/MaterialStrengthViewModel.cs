/*
 * Turns a material strength property into a table of thickness ranges with their yield and
 * ultimate strengths, formatted in the units of the converter found in the state parameters.
 * OnStateChanged sets the display name and column headers first. It then hides the table, shows a
 * multiple-values marker, or rebuilds the rows with BuildItems. Visibility combines HasData with
 * the grid's visibility setting, and HasData announces its change under the name Visible so that
 * binding is refreshed.
 */
using PrideZa.PropertyGrid.Controls.Parameters;
using PrideZa.PropertyGrid.Presentation.Properties;
using SyneLin.Common;
using SyneLin.MprlModel.Material;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Toolkit.Mvvm;
using PrideZa.PropertyGrid.Toolkit.Units;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PrideZa.Translation;

namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels
{
    public class MaterialStrengthViewModel : PropertyPresenterViewModel<MaterialStrengthProperty>
    {
        private string _displayName;

        private string _thicknessHeader;

        private string _fyHeader;

        private string _fuHeader;

        /// <summary>
        /// Rows of the table; they are kept as they are while several different values are
        /// selected.
        /// </summary>
        private List<Item> _items;

        private bool _isMultipleValues;

        private bool _hasData;

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            private set
            {
                SetProperty(ref _displayName, value);
            }
        }

        public string ThicknessHeader
        {
            get
            {
                return _thicknessHeader;
            }
            private set
            {
                SetProperty(ref _thicknessHeader, value, "ThicknessHeader");
            }
        }

        public string FyHeader
        {
            get
            {
                return _fyHeader;
            }
            private set
            {
                SetProperty(ref _fyHeader, value, "FyHeader");
            }
        }

        public string FuHeader
        {
            get
            {
                return _fuHeader;
            }
            private set
            {
                SetProperty(ref _fuHeader, value, "FuHeader");
            }
        }

        public List<Item> Items
        {
            get
            {
                return _items;
            }
            private set
            {
                SetProperty(ref _items, value, "Items");
            }
        }

        public bool IsMultipleValues
        {
            get
            {
                return _isMultipleValues;
            }
            set
            {
                SetProperty(ref _isMultipleValues, value, "IsMultipleValues");
            }
        }

        public bool HasData
        {
            get
            {
                return _hasData;
            }
            set
            {
                // The change is announced as Visible, the property the view binds to, because
                // Visible is computed from this field.
                SetProperty(ref _hasData, value, "Visible");
            }
        }

        public bool Visible => HasData && PGVisibilityHelper.IsVisible(base.PGVisibility);

        protected override void OnStateChanged(PropertyPresenterState<MaterialStrengthProperty> state)
        {
            IUnitConverter unitConverter = state.Parameters.Get(UnitParameters.UnitConverter);
            // Without a converter no value can be formatted, so the table is hidden and the
            // headers are left unchanged.
            if (unitConverter == null)
            {
                HasData = false;
                return;
            }

            DisplayName = state.DisplayName;
            ThicknessHeader = PrideZa.Translation.Resources.MaterialStrengthTable_th + " [" + unitConverter.GetSymbol(TypeUnit.Length) + "]";
            // Both strength columns share the stress unit symbol; with no header parameters,
            // FyHeader becomes "fy" followed by that symbol in brackets.
            string unitMPa = " [" + unitConverter.GetSymbol(TypeUnit.Stress) + "]";
            FyHeader = state.Parameters.Get(MaterialStrengthParameters.FyHeader, "fy") + unitMPa;
            FuHeader = state.Parameters.Get(MaterialStrengthParameters.FuHeader, "fu") + unitMPa;

            // Mixed selections show the marker and keep the previous rows, since no single list
            // can be displayed.
            if (!state.PropertyValue.IsSingleValue)
            {
                HasData = true;
                IsMultipleValues = true;
                return;
            }

            MaterialStrengthProperty materialStrengthValue = state.PropertyValue.SingleValue;
            // A null property or an empty list leaves nothing to show, so the table is hidden.
            if (materialStrengthValue == null || materialStrengthValue.List.Count == 0)
            {
                HasData = false;
                return;
            }

            HasData = true;
            IsMultipleValues = false;
            Items = BuildItems(materialStrengthValue, unitConverter);
        }

        private static List<Item> BuildItems(MaterialStrengthProperty value, IUnitConverter converter)
        {
            // This guards direct calls; OnStateChanged already returns before this point when
            // there is no converter.
            if (converter == null)
            {
                return new List<Item>();
            }

            var result = new List<Item>();
            // Set minimum for the first values
            double prevThickness = 0;
            // Each row runs from the previous entry's maximum thickness to this entry's maximum.
            // For example, maxima 16 and 40 give rows "0 < t < 16" and "16 < t < 40", each bound
            // converted to display length units.
            foreach (MaterialStrength item in value.List)
            {
                double currThickness = item.MaxThickness;
                var thicknessString = new StringBuilder();
                thicknessString.Append(converter.Convert(TypeUnit.Length, prevThickness));
                thicknessString.Append(" < t < ");
                thicknessString.Append(converter.Convert(TypeUnit.Length, currThickness));

                result.Add(new Item()
                {
                    Thickness = thicknessString.ToString(),
                    Fy = converter.Convert(TypeUnit.Stress, item.Fy),
                    Fu = converter.Convert(TypeUnit.Stress, item.Fu)
                });
                
                prevThickness = currThickness;
            }

            return result;
        }

        /// <summary>
        /// One table row, holding already formatted text for the thickness range and both
        /// strengths.
        /// </summary>
        public struct Item
        {
            public string Thickness { get; set; }

            public string Fy { get; set; }

            public string Fu { get; set; }
        }
    }
}
