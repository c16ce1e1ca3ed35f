/*
 * Edits the hot-rolled and cold-formed temperature tables of a ReinforcementDegradation model,
 * each row wrapped in a ReinforcementTemperatureRecordVM that carries its own error list. Rows
 * come from the model's user-defined table when its type is UserDefined, and from
 * ReinforcementDegradationTableECEN.Default otherwise, a case that ReadOnly reports. The selected
 * row of each table is subscribed to, and any edit to it re-sorts that table by temperature,
 * revalidates every row and raises IsValid. Add commands insert rows at midpoint temperatures, and
 * GetModel writes the rows back into a fresh user-defined table.
 */
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.Common.UnitConverters;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using PrideZa.SettingsUI.Properties;
using System.Collections.ObjectModel;
using System.Linq;

namespace PrideZa.SettingsUI.ViewModels.Tables
{
    internal class ReinforcementDegradationTableViewModel : BindableBase, IEditorViewModel
    {
        ReinforcementDegradation myModel = null;
        public ObservableCollection<ReinforcementTemperatureRecordVM> HotRolled { get; } = new ObservableCollection<ReinforcementTemperatureRecordVM>();
        public ObservableCollection<ReinforcementTemperatureRecordVM> ColdFormed { get; } = new ObservableCollection<ReinforcementTemperatureRecordVM>();        
        /// <summary>
        /// The current selections; assign them only through the properties so their PropertyChanged
        /// handlers are attached and detached together.
        /// </summary>
        ReinforcementTemperatureRecordVM myHotRolled = null;
        ReinforcementTemperatureRecordVM myColdFormed = null;

        public ReinforcementDegradationTableViewModel(ReinforcementDegradation reinfTable)
        {
            myModel = reinfTable;

            // The commands are created before the tables are filled because the selection setters
            // call RaiseCanExecuteChanged on the delete commands.
            AddHotRolledCommand = new DelegateCommand(OnAddHotRolledItem, CanAddHotRolled);
            DeleteHotRolledCommand = new DelegateCommand(OnDeleteHotRolledItem, CanDeleteHotRolledItem);

            AddColdFormedCommand = new DelegateCommand(OnAddColdFormedItem, CanAddColdFormedItem);
            DeleteColdFormedCommand = new DelegateCommand(OnDelteleColdFormedItem, CanDeleteColdFormedItem);

            ValidateContentCommand = new DelegateCommand(OnValidateContent);

            ReinforcementDegradationTableECEN data = ReinforcementDegradationTableECEN.Default;

            if (myModel.DegradationTableType == MaterialDegradationType.UserDefined)
            {
                data = myModel.UserDefinedTable_EN;
            }

            {
                HotRolled.Clear();
                HotRolled.AddRange(data.HotRolled.Select(tmp => new ReinforcementTemperatureRecordVM(tmp)));
                // Selecting the first row subscribes to it. Validate then fills the initial errors
                // without sorting, so the rows keep their stored order.
                SelectedHotRolledItem = HotRolled.First();
                Validate(HotRolled);
            }
            {
                ColdFormed.Clear();
                ColdFormed.AddRange(data.ColdFormed.Select(tmp => new ReinforcementTemperatureRecordVM(tmp)));
                SelectedColdFormedItem = ColdFormed.First();
                Validate(ColdFormed);
            }
        }

        public DelegateCommand AddHotRolledCommand { get; set; }

        public DelegateCommand DeleteHotRolledCommand { get; set; }

        public DelegateCommand AddColdFormedCommand { get; set; }

        public DelegateCommand DeleteColdFormedCommand { get; set; }

        public DelegateCommand ValidateContentCommand { get; set; }

        /// <summary>
        /// Moves the PropertyChanged subscription from the old row to the new one. Assigning null
        /// only unsubscribes and raises no notification; the delete command's CanExecute is
        /// refreshed in both cases.
        /// </summary>
        public ReinforcementTemperatureRecordVM SelectedHotRolledItem
        {
            get { return myHotRolled; }
            set
            {
                if (myHotRolled != null)
                {
                    myHotRolled.PropertyChanged -= SelectedHotRolledItem_PropertyChanged;
                }

                myHotRolled = value;

                if (myHotRolled != null)
                {
                    myHotRolled.PropertyChanged += SelectedHotRolledItem_PropertyChanged;
                    RaisePropertyChanged();
                }
                DeleteHotRolledCommand.RaiseCanExecuteChanged();
            }
        }

        public ReinforcementTemperatureRecordVM SelectedColdFormedItem
        {
            get { return myColdFormed; }
            set
            {
                if (myColdFormed != null)
                {
                    myColdFormed.PropertyChanged -= SelectedColdFormedItem_PropertyChanged;
                }

                myColdFormed = value;

                if (myColdFormed != null)
                {
                    myColdFormed.PropertyChanged += SelectedColdFormedItem_PropertyChanged;
                    RaisePropertyChanged();
                }
                DeleteColdFormedCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ReadOnly { get { return myModel.DegradationTableType != MaterialDegradationType.UserDefined; } }

        /// <summary>
        /// False as soon as any row in either table has errors, read from the lists that Validate
        /// last filled.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (HotRolled.Any(temperature => temperature.HasErrors))
                    return false;

                return !ColdFormed.Any(temperature => temperature.HasErrors);
            }
        }

        #region HotRolled

        private bool CanAddHotRolled()
        {
            return true;
        }

        private void SelectedHotRolledItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Validate raises HasErrors on this row through AddError and Errors.Clear. Reacting to
            // that would re-sort and revalidate again without end, so those notifications are
            // ignored.
            if (e.PropertyName == nameof(ReinforcementTemperatureRecordVM.HasErrors))
                return;

            SortHotRolled();
            Validate(HotRolled);
            RaisePropertyChanged(nameof(IsValid));
        }

        /// <summary>
        /// The current selection is saved, cleared while the rows are replaced in ascending
        /// temperature order, and then restored. This keeps the same row selected and subscribed,
        /// and SelectedHotRolledItem is raised again after the Clear.
        /// </summary>
        private void SortHotRolled()
        {
            var sorted = HotRolled.ToList();
            sorted.Sort((a, b) => a.Temperature.CompareTo(b.Temperature));

            var ttt = SelectedHotRolledItem;

            SelectedHotRolledItem = null;

            HotRolled.Clear();
            HotRolled.AddRange(sorted);

            SelectedHotRolledItem = ttt;
        }

        /// <summary>
        /// Sorts and then revalidates each table in turn. Unlike the edit handlers, it does not
        /// raise IsValid.
        /// </summary>
        private void OnValidateContent()
        {
            SortHotRolled();
            Validate(HotRolled);
            SortColdFormed();
            Validate(ColdFormed);
        }

        /// <summary>
        /// Rebuilds every row's error list from scratch. Temperatures must lie within 273.15 to
        /// 1473.15 and all three ratios within 0 to 1, with the limits formatted through the
        /// converters in the current UI culture. From the second row on, f_sp,θ/f_yk and E_s,θ/E_s
        /// may not exceed the previous row's value, and the error is placed on the later row;
        /// f_sy,θ/f_yk has no order check.
        /// </summary>
        private void Validate(ObservableCollection<ReinforcementTemperatureRecordVM> lst)
        {
            var tempConv = new TemperatureConverter();
            var coefConv = new CoeffConverter();

            for (int i = 0; i < lst.Count; i++)
            {
                lst[i].Errors.Clear();
                // The message takes both bounds plus the converter's output for 1.0 with the
                // signOnly parameter.
                if (lst[i].Temperature < 273.15 || lst[i].Temperature > 1473.15)
                {
                    lst[i].AddError(string.Format(Resources.TemperatureRange,
                        tempConv.Convert(273.15, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture),
                        tempConv.Convert(1473.15, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture),
                        tempConv.Convert(1.0, typeof(string), "signOnly", System.Threading.Thread.CurrentThread.CurrentUICulture)));
                }

                if (lst[i].Fsyfi_fyk < 0.0 || lst[i].Fsyfi_fyk > 1)
                {
                    lst[i].AddError(string.Format(Resources.ValueInRange, "f_sy,θ/f_yk",
                        coefConv.Convert(0.0, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture),
                        coefConv.Convert(1.0, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture)));
                }

                if (lst[i].Fspfi_fyk < 0.0 || lst[i].Fspfi_fyk > 1)
                {
                    lst[i].AddError(string.Format(Resources.ValueInRange, "f_sp,θ/f_yk",
                        coefConv.Convert(0.0, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture),
                        coefConv.Convert(1.0, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture)));
                }

                if (lst[i].Esfi_Es < 0.0 || lst[i].Esfi_Es > 1)
                {
                    lst[i].AddError(string.Format(Resources.ValueInRange, "E_s,θ/E_s",
                        coefConv.Convert(0.0, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture),
                        coefConv.Convert(1.0, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture)));
                }

                // The order checks compare neighbours by position, so they assume the list is
                // already sorted by temperature, as the edit handlers and OnValidateContent
                // ensure. Example: E_s ratios of 0.9 then 0.95 flag the second row, while equal
                // values pass.
                if (i > 0)
                {
                    if (lst[i].Fspfi_fyk > lst[i - 1].Fspfi_fyk)
                    {
                        lst[i].AddError(string.Format(Resources.ValueInDescendingOrder, "f_sp,θ/f_yk"));
                    }

                    if (lst[i].Esfi_Es > lst[i - 1].Esfi_Es)
                    {
                        lst[i].AddError(string.Format(Resources.ValueInDescendingOrder, "E_s,θ/E_s"));
                    }

                }
            }
        }
        #endregion

        #region ColdFormed
        /// <summary>
        /// Same flow as the hot-rolled handler: it ignores HasErrors, then sorts, validates and
        /// raises IsValid.
        /// </summary>
        private void SelectedColdFormedItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ReinforcementTemperatureRecordVM.HasErrors))
                return;

            SortColdFormed();
            Validate(ColdFormed);
            RaisePropertyChanged(nameof(IsValid));
        }

        private void SortColdFormed()
        {
            var sorted = ColdFormed.ToList();
            sorted.Sort((a, b) => a.Temperature.CompareTo(b.Temperature));

            var ttt = SelectedColdFormedItem;

            SelectedColdFormedItem = null;

            ColdFormed.Clear();
            ColdFormed.AddRange(sorted);

            SelectedColdFormedItem = ttt;
        }

        /// <summary>
        /// A new row's temperature is a midpoint and its ratios are copied from its lower
        /// neighbour, so temperature order holds and an already valid table still passes the
        /// descending-ratio checks. Example: with rows at 293.15 and 1473.15, a row at 883.15 is
        /// inserted between them.
        /// </summary>
        private void OnAddHotRolledItem()
        {
            ReinforcementTemperatureRecordVM tmp = SelectedHotRolledItem;

            int idx = HotRolled.IndexOf(SelectedHotRolledItem);
            // With exactly two rows the selection is ignored, and the new row always goes between
            // them.
            if (HotRolled.Count == 2)
            {
                idx = 1;
                var first = HotRolled[0];
                var second = HotRolled[1];
                var newItem = new ReinforcementTemperatureRecordVM(new ReinforcementDegradationTableECEN.TemperatureRecord((first.Temperature + second.Temperature) * 0.5, first.Fsyfi_fyk, first.Fspfi_fyk, first.Esfi_Es));
                HotRolled.Insert(idx, newItem);
            }
            else if (HotRolled.Count < 2)
            {
                // With fewer than two rows, a row at 1473.15 with zero ratios is appended.
                var newItem = new ReinforcementTemperatureRecordVM(new ReinforcementDegradationTableECEN.TemperatureRecord(1473.15, 0, 0, 0));
                HotRolled.Add(newItem);
            }
            else if (idx == HotRolled.Count - 1)
            {
                idx = idx > 0 ? idx : 0; // to ensure not negative index
                // The last row is selected here, so the new row is inserted before it, halfway to
                // its predecessor.
                var first = HotRolled[idx - 1];
                var second = SelectedHotRolledItem;
                var newItem = new ReinforcementTemperatureRecordVM(new ReinforcementDegradationTableECEN.TemperatureRecord((first.Temperature + second.Temperature) * 0.5, first.Fsyfi_fyk, first.Fspfi_fyk, first.Esfi_Es));
                HotRolled.Insert(idx, newItem);
            }
            else
            {
                // Otherwise the new row goes right after the selection, halfway to the next row,
                // and takes the selection's ratios.
                var second = HotRolled[idx + 1];
                var newItem = new ReinforcementTemperatureRecordVM(new ReinforcementDegradationTableECEN.TemperatureRecord((tmp.Temperature + second.Temperature) * 0.5, tmp.Fsyfi_fyk, tmp.Fspfi_fyk, tmp.Esfi_Es));
                HotRolled.Insert(idx + 1, newItem);
            }
        }

        /// <summary>
        /// The first and last rows cannot be deleted, which keeps the table's end temperatures.
        /// With no selection, IndexOf gives -1, which leaves the command enabled while the delete
        /// handler does nothing.
        /// </summary>
        private bool CanDeleteHotRolledItem()
        {
            int idx = HotRolled.IndexOf(SelectedHotRolledItem);
            if (idx == HotRolled.Count - 1 || idx == 0)
                return false;

            return true;
        }

        private void OnDeleteHotRolledItem()
        {
            if (SelectedHotRolledItem != null)
            {
                // A table never shrinks below two rows through this command.
                if (HotRolled.Count > 2)
                {
                    HotRolled.Remove(SelectedHotRolledItem);
                }
            }
        }


        private bool CanAddColdFormedItem()
        {
            return true;
        }

        /// <summary>
        /// Mirrors OnAddHotRolledItem on the cold-formed table, with the same midpoint and
        /// copied-ratio rules.
        /// </summary>
        private void OnAddColdFormedItem()
        {
            ReinforcementTemperatureRecordVM tmp = SelectedColdFormedItem;

            int idx = ColdFormed.IndexOf(SelectedColdFormedItem);
            if (ColdFormed.Count == 2)
            {
                idx = 1;
                var first = ColdFormed[0];
                var second = ColdFormed[1];
                var newItem = new ReinforcementTemperatureRecordVM(new ReinforcementDegradationTableECEN.TemperatureRecord((first.Temperature + second.Temperature) * 0.5, first.Fsyfi_fyk, first.Fspfi_fyk, first.Esfi_Es));
                ColdFormed.Insert(idx, newItem);
            }
            else if (ColdFormed.Count < 2)
            {
                var newItem = new ReinforcementTemperatureRecordVM(new ReinforcementDegradationTableECEN.TemperatureRecord(1473.15, 0, 0, 0));
                ColdFormed.Add(newItem);
            }
            else if (idx == ColdFormed.Count - 1)
            {
                idx = idx > 0 ? idx : 0; // to ensure not negative index
                var first = ColdFormed[idx - 1];
                var second = SelectedColdFormedItem;
                var newItem = new ReinforcementTemperatureRecordVM(new ReinforcementDegradationTableECEN.TemperatureRecord((first.Temperature + second.Temperature) * 0.5, first.Fsyfi_fyk, first.Fspfi_fyk, first.Esfi_Es));
                ColdFormed.Insert(idx, newItem);
            }
            else
            {
                var second = ColdFormed[idx + 1];
                var newItem = new ReinforcementTemperatureRecordVM(new ReinforcementDegradationTableECEN.TemperatureRecord((tmp.Temperature + second.Temperature) * 0.5, tmp.Fsyfi_fyk, tmp.Fspfi_fyk, tmp.Esfi_Es));
                ColdFormed.Insert(idx + 1, newItem);
            }
        }

        /// <summary>
        /// Always enabled, so here the end rows can be removed too; OnDelteleColdFormedItem still
        /// requires a selection and more than two rows.
        /// </summary>
        private bool CanDeleteColdFormedItem()
        {
            return true;
        }

        private void OnDelteleColdFormedItem()
        {
            if (SelectedColdFormedItem != null)
            {
                if (ColdFormed.Count > 2)
                {
                    ColdFormed.Remove(SelectedColdFormedItem);
                }
            }
        }


        #endregion

        /// <summary>
        /// Only for a UserDefined model, replaces UserDefinedTable_EN with a new table holding each
        /// row's Model in the current collection order; other models are returned unchanged. The
        /// same myModel instance is returned either way.
        /// </summary>
        public object GetModel()
        {
            if (myModel.DegradationTableType == MaterialDegradationType.UserDefined)
            {
                myModel.UserDefinedTable_EN = new ReinforcementDegradationTableECEN();
                myModel.UserDefinedTable_EN.HotRolled.AddRange(HotRolled.Select(tmp => tmp.Model));
                myModel.UserDefinedTable_EN.ColdFormed.AddRange(ColdFormed.Select(tmp => tmp.Model));
            }

            return myModel;
        }
    }
}
