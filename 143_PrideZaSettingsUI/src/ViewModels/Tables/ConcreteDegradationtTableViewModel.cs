/*
 * Backs an editor for a concrete fire-degradation table with two row lists, siliceous and
 * calcareous aggregates, each holding temperature records wrapped in ConcreteTemperatureRecordVM.
 * The rows come from the user-defined table when the model is user-defined, and from
 * ConcreteDegradationTableECEN.Default otherwise. Rows are added at temperature midpoints,
 * deleted, and re-sorted by temperature and validated whenever a field of the selected row
 * changes. Validation writes messages into each row's error list, and IsValid reads them. GetModel
 * copies the row models back into a fresh user-defined table.
 */
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.Common.UnitConverters;
using PrideZa.Translation;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using PrideZa.SettingsUI.Properties;
using Resources = PrideZa.SettingsUI.Properties.Resources;
using PrideZa.SharedSettings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;

namespace PrideZa.SettingsUI.ViewModels.Tables
{
	/// <summary>
	/// Both lists follow the same pattern, but deletion is guarded differently for each: siliceous
	/// rows at either end cannot be deleted, while calcareous rows can be deleted anywhere as long
	/// as more than two remain.
	/// </summary>
	internal class ConcreteDegradationTableViewModel : BindableBase, IEditorViewModel
	{
		private ConcreteDegradation myModel;

		public ObservableCollection<ConcreteTemperatureRecordVM> SiliceousAggregate { get; } = new ObservableCollection<ConcreteTemperatureRecordVM>();
		public ObservableCollection<ConcreteTemperatureRecordVM> CalcareousAggregate { get; } = new ObservableCollection<ConcreteTemperatureRecordVM>();
		public ConcreteDegradationTableViewModel(ConcreteDegradation concreteTable)
		{
			myModel = concreteTable;

			// The commands must exist before the selected items are set further down, because each
			// selection setter calls RaiseCanExecuteChanged on its delete command.
			AddSiliceousAggregateCommand = new DelegateCommand(OnAddSiliceousAggregate, CanAddSiliceousAggregate);
			DeleteSiliceousAggregateCommand = new DelegateCommand(OnDeleteSiliceousAggregate, CanDeleteSiliceousAggregate);
			AddCalcareousAggregateCommand = new DelegateCommand(OnAddCalcareousAggregate, CanAddCalcareousAggregate);
			DeleteCalcareousAggregateCommand = new DelegateCommand(OnDeleteCalcareousAggregate, CanDeleteCalcareousAggregate);
			ValidateContentCommand = new DelegateCommand(OnValidateContent, null);

			ConcreteDegradationTableECEN userTables = ConcreteDegradationTableECEN.Default;
			if (myModel.DegradationTableType == MaterialDegradationType.UserDefined)
				userTables = myModel.UserDefinedTable_EN;

			SiliceousAggregate.Clear();
			SiliceousAggregate.AddRange(userTables.SiliceousAggregates.Select(tmp => new ConcreteTemperatureRecordVM(tmp)));
			// First() throws if the source table has no rows, so each aggregate list must start
			// with at least one record.
			SelectedSiliceousAggregateItem = SiliceousAggregate.First();
			Validate(SiliceousAggregate);
			CalcareousAggregate.Clear();
			CalcareousAggregate.AddRange(userTables.CalcareousAggregates.Select(tmp => new ConcreteTemperatureRecordVM(tmp)));
			SelectedCalcareousAggregateItem = CalcareousAggregate.First();
			Validate(CalcareousAggregate);
		}

		public DelegateCommand AddSiliceousAggregateCommand { get; set; }
		public DelegateCommand DeleteSiliceousAggregateCommand { get; set; }
		public DelegateCommand AddCalcareousAggregateCommand { get; set; }
		public DelegateCommand DeleteCalcareousAggregateCommand { get; set; }
		public DelegateCommand ValidateContentCommand { get; set; }

		private ConcreteTemperatureRecordVM mySelectedSiliceousAggregateItem;
		public ConcreteTemperatureRecordVM SelectedSiliceousAggregateItem
		{
			get { return mySelectedSiliceousAggregateItem; }
			set
			{
				// Detaching the old row and attaching the new one means only the selected row's
				// edits trigger a re-sort and revalidation. Setting null detaches without raising
				// a notification, which the sort methods rely on.
				if (mySelectedSiliceousAggregateItem != null)
				{
					mySelectedSiliceousAggregateItem.PropertyChanged -= SelectedSiliceousAggregateItem_PropertyChanged;
				}
				mySelectedSiliceousAggregateItem = value;
				if (mySelectedSiliceousAggregateItem != null)
				{
					mySelectedSiliceousAggregateItem.PropertyChanged += SelectedSiliceousAggregateItem_PropertyChanged;
					RaisePropertyChanged("SelectedSiliceousAggregateItem");
				}
				DeleteSiliceousAggregateCommand.RaiseCanExecuteChanged();
			}
		}

		private ConcreteTemperatureRecordVM mySelectedCalcareousAggregateItem;
		public ConcreteTemperatureRecordVM SelectedCalcareousAggregateItem
		{
			get { return mySelectedCalcareousAggregateItem; }
			set
			{
				if (mySelectedCalcareousAggregateItem != null)
				{
					mySelectedCalcareousAggregateItem.PropertyChanged -= SelectedCalcareousAggregateItem_PropertyChanged;
				}
				mySelectedCalcareousAggregateItem = value;
				if (mySelectedCalcareousAggregateItem != null)
				{
					mySelectedCalcareousAggregateItem.PropertyChanged += SelectedCalcareousAggregateItem_PropertyChanged;
					RaisePropertyChanged("SelectedCalcareousAggregateItem");
				}
				DeleteCalcareousAggregateCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Only a user-defined table is editable; the default table is shown read-only.
		/// </summary>
		public bool ReadOnly => myModel.DegradationTableType != MaterialDegradationType.UserDefined;

		public bool IsValid
		{
			get
			{
				// HasErrors reflects the messages from the last Validate run, so this is only as
				// current as that run. Only the selected-row change handlers raise change
				// notification for IsValid.
				return !SiliceousAggregate.Any(temperature => temperature.HasErrors) &&
				!CalcareousAggregate.Any(temperature => temperature.HasErrors);
			}
		}

		private bool CanAddSiliceousAggregate() => true;

		private void SelectedSiliceousAggregateItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Validate clears each row's errors, which raises HasErrors on the selected row.
			// Without this early return, that notification would re-enter the handler and loop
			// through sort and validate again.
			if (e.PropertyName == nameof(IValidationErrors.HasErrors))
				return;

			SortSiliceousAggregate();
			Validate(SiliceousAggregate);

			RaisePropertyChanged(nameof(IsValid));
		}

		private void SortSiliceousAggregate()
		{
			// List.Sort is not stable, so rows with equal temperatures may swap order.
			var lst = SiliceousAggregate.ToList();
			lst.Sort((a, b) => a.Temperature.CompareTo(b.Temperature));

			var selected = SelectedSiliceousAggregateItem;
			// The selection is parked at null while the collection is rebuilt, then restored to
			// the same row object, so the edited row stays selected and its handler is re-attached
			// once.
			SelectedSiliceousAggregateItem = null;
			SiliceousAggregate.Clear();
			SiliceousAggregate.AddRange(lst);
			SelectedSiliceousAggregateItem = selected;
		}

		private void OnValidateContent()
		{
			SortSiliceousAggregate();
			Validate(SiliceousAggregate);
			SortCalcareousAggregate();
			Validate(CalcareousAggregate);
		}

		/// <summary>
		/// Checks every row afresh: temperature within 273.15 to 1473.15, and the strength ratio
		/// within 0 to 1. Each ratio must also not exceed the one in the row above, so equal values
		/// pass. For ratios 1.0, 0.9, 0.95, only the third row gets the descending-order error.
		/// Bounds are formatted with the converters in the current UI culture.
		/// </summary>
		private void Validate(ObservableCollection<ConcreteTemperatureRecordVM> lst)
		{
			var tempConverter = new TemperatureConverter();
			var coeffConverter = new CoeffConverter();
			for (int i = 0; i < lst.Count; i++)
			{
				// Clearing first raises a Reset event, which makes the row re-announce HasErrors
				// even when no new error is added.
				lst[i].Errors.Clear();

				// temperature range
				if (lst[i].Temperature < 273.15 || lst[i].Temperature > 1473.15)
				{
					lst[i].AddError(string.Format(Resources.TemperatureRange,
						tempConverter.Convert(273.15, typeof(string), null, Thread.CurrentThread.CurrentUICulture),
						tempConverter.Convert(1473.15, typeof(string), null, Thread.CurrentThread.CurrentUICulture),
						tempConverter.Convert(1d, typeof(string), "signOnly", Thread.CurrentThread.CurrentUICulture)));
				}
				if (lst[i].Fcfi_Fck < 0 || lst[i].Fcfi_Fck > 1)
				{
					lst[i].AddError(string.Format(Resources.ValueInRange, "f_c,θ/f_ck", 
						coeffConverter.Convert(0d, typeof(string), null, Thread.CurrentThread.CurrentUICulture),
						coeffConverter.Convert(1d, typeof(string), null, Thread.CurrentThread.CurrentUICulture)));
				}

				// This compares neighbours in their current order, so it is meaningful only after
				// the list has been sorted by temperature.
				if (i > 0 && lst[i].Fcfi_Fck > lst[i - 1].Fcfi_Fck)
				{
					lst[i].AddError(string.Format(Resources.ValueInDescendingOrder, "f_c,θ/f_ck"));
				}
			}
		}

		private void SelectedCalcareousAggregateItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(IValidationErrors.HasErrors))
				return;

			SortCalcareousAggregate();
			Validate(CalcareousAggregate);

			RaisePropertyChanged(nameof(IsValid));
		}

		private void SortCalcareousAggregate()
		{
			var lst = CalcareousAggregate.ToList();
			lst.Sort((a, b) => a.Temperature.CompareTo(b.Temperature));

			var selected = SelectedCalcareousAggregateItem;
			SelectedCalcareousAggregateItem = null;
			CalcareousAggregate.Clear();
			CalcareousAggregate.AddRange(lst);
			SelectedCalcareousAggregateItem = selected;
		}

		private void OnAddSiliceousAggregate()
		{
			// A new row copies the ratio and strain values of the row before it and takes the
			// midpoint temperature of its two neighbours. With neighbours at 293.15 and 373.15,
			// the new row gets 333.15.
			var prev = SelectedSiliceousAggregateItem;
			int pos = SiliceousAggregate.IndexOf(SelectedSiliceousAggregateItem);
			// With exactly two rows, the selection is ignored and the new row always goes between
			// them.
			if (SiliceousAggregate.Count == 2)
			{
				pos = 1;
				prev = SiliceousAggregate[0];
				var after = SiliceousAggregate[1];
				var newTemp = new ConcreteTemperatureRecordVM(new ConcreteDegradationTableECEN.TemperatureRecord((prev.Temperature + after.Temperature) * 0.5, prev.Fcfi_Fck, prev.Epsc1fi, prev.Epscu1fi));
				SiliceousAggregate.Insert(pos, newTemp);
			}
			else if (SiliceousAggregate.Count < 2)
			{
				// With fewer than two rows there is no pair to average, so a row at the upper
				// temperature bound with all values zero is appended.
				var newTemp = new ConcreteTemperatureRecordVM(new ConcreteDegradationTableECEN.TemperatureRecord(1473.15, 0, 0, 0));
				SiliceousAggregate.Add(newTemp);
			}
			else if (pos == SiliceousAggregate.Count - 1)
			{
				pos = (pos > 0) ? pos : 0;
				prev = SiliceousAggregate[pos - 1];
				var after = SelectedSiliceousAggregateItem;
				var newTemp = new ConcreteTemperatureRecordVM(new ConcreteDegradationTableECEN.TemperatureRecord((prev.Temperature + after.Temperature) * 0.5, prev.Fcfi_Fck, prev.Epsc1fi, prev.Epscu1fi));
				SiliceousAggregate.Insert(pos, newTemp);
			}
			else
			{
				// Otherwise the new row is placed directly after the selected row, at the midpoint
				// between it and the next row.
				var after = SiliceousAggregate[pos + 1];
				var newTemp = new ConcreteTemperatureRecordVM(new ConcreteDegradationTableECEN.TemperatureRecord((prev.Temperature + after.Temperature) * 0.5, prev.Fcfi_Fck, prev.Epsc1fi, prev.Epscu1fi));
				SiliceousAggregate.Insert(pos + 1, newTemp);
			}
		}

		private bool CanDeleteSiliceousAggregate()
		{
			int pos = SiliceousAggregate.IndexOf(SelectedSiliceousAggregateItem);
			// IndexOf returns -1 when nothing is selected, so this check alone does not block
			// deletion in that case. The null check in OnDeleteSiliceousAggregate covers it.
			return (pos != SiliceousAggregate.Count - 1 && pos != 0);
		}

		private void OnDeleteSiliceousAggregate()
		{
			// At least two rows are always kept, so the list still spans a temperature range.
			if (SelectedSiliceousAggregateItem == null || SiliceousAggregate.Count <= 2)
				return;
			SiliceousAggregate.Remove(SelectedSiliceousAggregateItem);
		}

		private bool CanAddCalcareousAggregate() => true;

		private void OnAddCalcareousAggregate()
		{
			// Mirrors OnAddSiliceousAggregate for the calcareous list, with the same midpoint and
			// placement rules.
			var prev = SelectedCalcareousAggregateItem;
			int pos = CalcareousAggregate.IndexOf(SelectedCalcareousAggregateItem);
			if (CalcareousAggregate.Count == 2)
			{
				pos = 1;
				prev = CalcareousAggregate[0];
				var after = CalcareousAggregate[1];
				var newTemp = new ConcreteTemperatureRecordVM(new ConcreteDegradationTableECEN.TemperatureRecord((prev.Temperature + after.Temperature) * 0.5, prev.Fcfi_Fck, prev.Epsc1fi, prev.Epscu1fi));
				CalcareousAggregate.Insert(pos, newTemp);
			}
			else if (CalcareousAggregate.Count < 2)
			{
				var newTemp = new ConcreteTemperatureRecordVM(new ConcreteDegradationTableECEN.TemperatureRecord(1473.15, 0, 0, 0));
				CalcareousAggregate.Add(newTemp);
			}
			else if (pos == CalcareousAggregate.Count - 1)
			{
				pos = (pos > 0) ? pos : 0;
				prev = CalcareousAggregate[pos - 1];
				var after = SelectedCalcareousAggregateItem;
				var newTemp = new ConcreteTemperatureRecordVM(new ConcreteDegradationTableECEN.TemperatureRecord((prev.Temperature + after.Temperature) * 0.5, prev.Fcfi_Fck, prev.Epsc1fi, prev.Epscu1fi));
				CalcareousAggregate.Insert(pos, newTemp);
			}
			else
			{
				var after = CalcareousAggregate[pos + 1];
				var newTemp = new ConcreteTemperatureRecordVM(new ConcreteDegradationTableECEN.TemperatureRecord((prev.Temperature + after.Temperature) * 0.5, prev.Fcfi_Fck, prev.Epsc1fi, prev.Epscu1fi));
				CalcareousAggregate.Insert(pos + 1, newTemp);
			}
		}

		private bool CanDeleteCalcareousAggregate()
		{
			return true;
		}

		private void OnDeleteCalcareousAggregate()
		{
			// The only guard on calcareous deletion: a row must be selected and more than two rows
			// must remain.
			if (SelectedCalcareousAggregateItem == null || CalcareousAggregate.Count <= 2)
				return;
			CalcareousAggregate.Remove(SelectedCalcareousAggregateItem);
		}

		public object GetModel()
		{
			// Only user-defined tables are written back. The rows wrap the record objects taken
			// from the model, and a new table is filled with those same records in their current
			// list order.
			if (myModel.DegradationTableType == MaterialDegradationType.UserDefined)
			{
				myModel.UserDefinedTable_EN = new ConcreteDegradationTableECEN();
				myModel.UserDefinedTable_EN.SiliceousAggregates.AddRange(SiliceousAggregate.Select(tmp => tmp.Model));
				myModel.UserDefinedTable_EN.CalcareousAggregates.AddRange(CalcareousAggregate.Select(tmp => tmp.Model));
			}
			return myModel;
		}
	}

	/// <summary>
	/// Wraps one temperature record for binding. Each setter writes straight into the wrapped
	/// record and raises a notification only when the value actually changes.
	/// </summary>
	internal class ConcreteTemperatureRecordVM : BindableBase, IValidationErrors
	{
		private ConcreteDegradationTableECEN.TemperatureRecord myModel;
		private ObservableCollection<string> myErrors = new ObservableCollection<string>();

		public ConcreteTemperatureRecordVM(ConcreteDegradationTableECEN.TemperatureRecord model)
		{
			myModel = model;
			// Reset, raised by Clear, is the only collection action that announces HasErrors here.
			// Adds are announced by AddError itself.
			myErrors.CollectionChanged += (s, e) =>
			{
				if (e.Action == NotifyCollectionChangedAction.Reset)
					RaisePropertyChanged(nameof(HasErrors));
			};
		}

		public ConcreteDegradationTableECEN.TemperatureRecord Model
		{
			get { return myModel; }
		}

		public double Temperature
		{
			get { return myModel.Temperature; }
			set
			{
				if (myModel.Temperature != value)
				{
					myModel.Temperature = value;
					RaisePropertyChanged(nameof(Temperature));
				}
			}
		}

		public double Fcfi_Fck
		{
			get { return myModel.Fcfi_Fck; }
			set
			{
				if (myModel.Fcfi_Fck != value)
				{
					myModel.Fcfi_Fck = value;
					RaisePropertyChanged(nameof(Fcfi_Fck));
				}
			}
		}

		public double Epsc1fi
		{
			get { return myModel.Epsc1fi; }
			set
			{
				if (myModel.Epsc1fi != value)
				{
					myModel.Epsc1fi = value;
					RaisePropertyChanged(nameof(Epsc1fi));
				}
			}
		}

		public double Epscu1fi
		{
			get { return myModel.Epscu1fi; }
			set
			{
				if (myModel.Epscu1fi != value)
				{
					myModel.Epscu1fi = value;
					RaisePropertyChanged(nameof(Epscu1fi));
				}
			}
		}

		public void AddError(string errMsg)
		{
			myErrors.Add(errMsg);
			RaisePropertyChanged(nameof(HasErrors));
		}

		public bool HasErrors => myErrors.Any();

		/// <summary>
		/// Errors is exposed as the live list. Adding through AddError rather than Errors.Add keeps
		/// the HasErrors notification in step.
		/// </summary>
		public IList<string> Errors => myErrors;
	}
}
