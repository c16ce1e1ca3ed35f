/*
 * Grid item for a material's list of strength entries by thickness, shown with thickness, fy and
 * fu column headers that carry unit text from the unit converters. Source turns the stored
 * MaterialStrengthProperty into MaterialStrengthInternal rows and, when set, converts rows back
 * and replaces the stored value. StrengthCommand opens a modal dialog on the current rows and
 * writes the edited rows back through Source.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using SyneLin.Common;
using SyneLin.MprlModel.Material;
using PrideZa.Mvvm.Command;
using PropertyGrid.Extra;
using PropertyGrid.Extra.Dialogs;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaMaterialStrengthItem : PropertyItem
    {
        /// <summary>
        /// The parameterless constructor only creates the command; headers, label runs and header
        /// visibility stay at their defaults.
        /// </summary>
        public IdeaMaterialStrengthItem()
        {
            this.StrengthCommand = new DelegateCommand(this.ExecuteStrengthCommand);
        }

        public IdeaMaterialStrengthItem(string label, string tooltip, string thicknessHeader, string fyHeader, string fuHeader, params PropertyItem[] propertyItems)
            : base(label, tooltip, propertyItems)
        {

            // Each header is the given text followed, in brackets, by the output a freshly created
            // Thickness or Stress converter gives for 0.0 with the "signOnly" parameter, passed
            // through ConvertToUpperUnits so digits become superscript markup.
            this.ThicknessHeader = thicknessHeader + " [" + IdeaUnitTextBoxItem.ConvertToUpperUnits(((IValueConverter)Activator.CreateInstance(UnitData.GetTypeConverter(TypeUnit.Thickness))).Convert(0.0, typeof(string), "signOnly", null).ToString()) + "]";

            this.FyHeader = fyHeader + " [" + IdeaUnitTextBoxItem.ConvertToUpperUnits(((IValueConverter)Activator.CreateInstance(UnitData.GetTypeConverter(TypeUnit.Stress))).Convert(0.0, typeof(string), "signOnly", null).ToString()) + "]";
            this.FuHeader = fuHeader + " [" + IdeaUnitTextBoxItem.ConvertToUpperUnits(((IValueConverter)Activator.CreateInstance(UnitData.GetTypeConverter(TypeUnit.Stress))).Convert(0.0, typeof(string), "signOnly", null).ToString()) + "]";

            // The label gets the Stress unit text too, and Runs has to be built after this so the
            // unit appears in the formatted label.
            Label = Label + " [" + IdeaUnitTextBoxItem.ConvertToUpperUnits(((IValueConverter)Activator.CreateInstance(UnitData.GetTypeConverter(TypeUnit.Stress))).Convert(0.0, typeof(string), "signOnly", null).ToString()) + "]";

            this.Runs = IdeaTextBoxItem.GetRuns(Label);

            this.ColumnHeaderVisibility = DataGridHeadersVisibility.Column;
            this.StrengthCommand = new DelegateCommand(this.ExecuteStrengthCommand);
        }

        public DataGridHeadersVisibility ColumnHeaderVisibility { get; set; }

        public string FuHeader { get; set; }

        public string FyHeader { get; set; }

        public override ObservableCollection<PropertyItem> ItemSource { get; set; }

        public ObservableCollection<Inline> Runs { get; set; }

        public List<MaterialStrengthInternal> Source
        {
            get
            {
                if (this.InternalValue == null)
                {
                    return null;
                }

                // th holds the previous entry's MaxThickness, 0 for the first, so entries with
                // MaxThickness 16 and 40 are given 0 and 16 as their thickness argument.
                double th = 0;
                var res = new List<MaterialStrengthInternal>();
                // The converters are created once per read and shared by all rows.
                var stressConv = (IValueConverter)Activator.CreateInstance(UnitData.GetTypeConverter(TypeUnit.Stress));
                var thConv = (IValueConverter)Activator.CreateInstance(UnitData.GetTypeConverter(TypeUnit.Thickness));

                foreach (MaterialStrength value in (this.InternalValue as MaterialStrengthProperty).List)
                {
                    res.Add(MaterialStrengthInternal.GetMaterialStrengthInternal(value, th, this.ThicknessHeader, this.FyHeader, this.FuHeader, stressConv, thConv));

                    th = value.MaxThickness;
                }

                return res;
            }

            set
            {
                // Assignments are dropped while there is no stored value, so Source cannot create
                // one.
                if (this.InternalValue == null)
                {
                    return;
                }

                var stressConv = (IValueConverter)Activator.CreateInstance(UnitData.GetTypeConverter(TypeUnit.Stress));
                var thConv = (IValueConverter)Activator.CreateInstance(UnitData.GetTypeConverter(TypeUnit.Thickness));

                this.FocusChanged = true;
                // A new MaterialStrengthProperty replaces the old one instead of editing its list;
                // each row saves itself with the converters before being turned back into a
                // MaterialStrength.
                this.InternalValue = new MaterialStrengthProperty()
                {
                    List = value.Select(
                        x =>
                        {
                            x.Save(stressConv, thConv);
                            return MaterialStrengthInternal.GetMaterialStrength(x);
                        }).ToList()
                };
                // Notifying Source makes bound views read the getter again and rebuild their rows
                // from the new value.
                this.OnPropertyChanged("InternalValue");
                this.OnPropertyChanged("Source");
            }
        }

        public ICommand StrengthCommand { get; private set; }

        public string ThicknessHeader { get; set; }

        public override void RefreshRequest()
        {
            // With no value the headers are blanked and the column header row is hidden; a later
            // non-null value does not restore them here.
            if (this.InternalValue == null)
            {
                this.ThicknessHeader = string.Empty;
                this.FyHeader = string.Empty;
                this.FuHeader = string.Empty;
                this.ColumnHeaderVisibility = DataGridHeadersVisibility.None;
            }

            base.RefreshRequest();
        }

        private void ExecuteStrengthCommand()
        {
            var materialThicknessDialog = new MaterialThicknessDialog(this.Source, this.ThicknessHeader, this.FyHeader, this.FuHeader) { Owner = Application.Current.MainWindow };

            // Only an accepted dialog writes back; the list is copied and passed through the
            // Source setter, so it is saved with the converters and notified.
            if (materialThicknessDialog.ShowDialog() == true)
            {
                this.Source = materialThicknessDialog.DataSource.ToList();
            }
        }
    }
}
