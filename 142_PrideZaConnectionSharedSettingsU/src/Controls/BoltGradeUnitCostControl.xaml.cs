/*
 * Edits a bolt cost table: each grade holds rows that pair a bolt diameter with a unit cost. When
 * state arrives, the rows are rebuilt as view models in UnitCosts, and the grade-level and
 * diameter-level collections are wired to one CollectionChanged handler. That handler hooks
 * PropertyChanged on every grade and diameter row it sees. Each edit, add or delete rebuilds a
 * fresh BoltGradeUnitCosts from the view models and pushes it back through SetValue.
 * OnStateInitialized must run before the add commands, because it creates the data provider they
 * query.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALVENO.BasicTypes.Material;
using CI.Extension;
using SyneLin.Common;
using SyneLin.Common.Material;
using SyneLin.MprlModel;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.SharedSettings.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Events;
using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Controls.ViewModels;
using PrideZa.ConnectionSharedSettings.UI.Properties;
using PrideZa.ConnectionSharedSettings.UI.Services;
using PrideZa.ConnectionSharedSettings.UI.Views;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.SharedSettings.UI;
using PrideZa.SharedSettings.UI.Exceptions;

namespace PrideZa.ConnectionSharedSettings.UI.Controls
{
	/// <summary>
	/// Interaction logic for BoltGradeUnitCostControl.xaml
	/// </summary>
	public partial class BoltGradeUnitCostControl : StandardPGWithUnitsControl<BoltGradeUnitCosts>
	{
		#region Private Fields

		/// <summary>
		/// Filled in OnStateInitialized from the unit converter; together with currencyUnitSign it
		/// forms UnitCostSign.
		/// </summary>
		private string weightUnitSign = string.Empty;

		private string currencyUnitSign = string.Empty;

		/// <summary>
		/// Starts at 0 and is set once in OnStateInitialized; it seeds the cost of every
		/// placeholder or newly added diameter row.
		/// </summary>
		private double defaultUnitCost = new double();

		/// <summary>
		/// Created in OnStateInitialized for the state's code type; the grade and diameter dialogs
		/// and each BoltGradeCostVM read catalogue data through it.
		/// </summary>
		private MprlDataProviderService _mprlService;

		#endregion Private Fields

		#region Public Properties

		public ICommand AddGradeCommand { get; set; }

		public ICommand DeleteGradeCommand { get; set; }

		public ICommand AddDiameterCommand { get; set; }

		public ICommand DeleteDiameterCommand { get; set; }

		/// <summary>
		/// Gets unit weight and unit cost sign
		/// </summary>
		public string UnitCostSign => currencyUnitSign + "/" + weightUnitSign;

		/// <summary>
		/// Grade view models shown by the view; every rebuilt model is taken from this collection
		/// in its current order.
		/// </summary>
		public ObservableCollection<BoltGradeCostVM> UnitCosts { get; } = new ObservableCollection<BoltGradeCostVM>();

		#endregion Public Properties

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="BoltGradeUnitCostControl"/> class.
		/// </summary>
		public BoltGradeUnitCostControl()
		{
            InitializeComponent();
            // The XAML binds directly to this control's commands, UnitCosts and UnitCostSign.
            DataContext = this;
            AddGradeCommand = new DelegateCommand(OnAddGrade);
			DeleteGradeCommand = new DelegateCommand<BoltGradeCostVM>(OnDeleteGrade);
			AddDiameterCommand = new DelegateCommand<BoltGradeCostVM>(OnAddDiameter);
			DeleteDiameterCommand = new DelegateCommand<BoltDiameterCostVM>(OnDeleteDiameter);
			// This subscription makes any grade added later report its property edits to
			// UnitCosts_PropertyChanged.
			UnitCosts.CollectionChanged += UnitCosts_CollectionChanged;
		}

		#endregion Constructor

		#region PrivateMethods

		/// <summary>
		/// Is called when UnitCosts collection changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UnitCosts_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// The same handler serves the grade collection and each grade's diameter collection,
			// so grade and diameter rows alike become hooked.
			if (e.NewItems != null)
				foreach (BindableBase item in e.NewItems)
					item.PropertyChanged += UnitCosts_PropertyChanged;

			if (e.OldItems != null)
				foreach (BindableBase item in e.OldItems)
					item.PropertyChanged -= UnitCosts_PropertyChanged;
		}

		/// <summary>
		/// Is called when UnitCosts properties change
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UnitCosts_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Any property change on any hooked row rebuilds the whole model from all grades
			// rather than patching the single value that changed.
			var unitCosts = new BoltGradeUnitCosts();
			unitCosts.AddRange(UnitCosts.Select(x => x.GetModel()));
			this.SetValue(unitCosts, false, false);
		}

		/// <summary>
		/// Sets new unit costs
		/// </summary>
		/// <param name="newUnitCosts"></param>
		private void SetUnitCosts(BoltGradeUnitCosts newUnitCosts)
		{
			// Unhooks the old inner diameter collections before they are discarded, so they no
			// longer feed this control.
			this.UnitCosts.ForEach(x => x.UnitCosts.CollectionChanged -= UnitCosts_CollectionChanged);
			UnitCosts.Clear();
			List<BoltGradeCostVM> newCosts = new();
			foreach (var item in newUnitCosts)
			{
				var boltCostVM = new BoltGradeCostVM(item, _mprlService);
				// Subscribing before AddRange lets the diameter rows added next get their
				// PropertyChanged hooked.
				boltCostVM.UnitCosts.CollectionChanged += UnitCosts_CollectionChanged;
				boltCostVM.UnitCosts.AddRange(item.UnitCosts.Select(x => new BoltDiameterCostVM(x)));

				newCosts.Add(boltCostVM);
			}

			this.UnitCosts.AddRange(newCosts);
			// UnitCosts is a get-only collection, so the change is announced explicitly for
			// bindings on the property itself.
			NotifyPropertyChanged(nameof(UnitCosts));
		}

		#endregion PrivateMethods

		#region Overriden Methods

		protected override void OnStateInitialized(PropertyPresenterState<BoltGradeUnitCosts> state)
		{
			base.OnStateChanged(state);
			// Falls back to the default CodeType when the parameter is absent; the provider built
			// from it decides which grades and diameters are offered.
			var codeType = state.Parameters.Get(Parameters.CodeType, default(CodeType));
			_mprlService = new MprlDataProviderService(codeType);
			var cunit = state.PropertyValue.SingleValue;
			// The default cost is taken from the first diameter of the first grade, and only when
			// at least one grade exists and it has a diameter; otherwise it stays 0.
			if (cunit.Count > 0 && cunit.First().UnitCosts.Any())
				defaultUnitCost = cunit.First().UnitCosts.First().UnitCost;

			// For example, a currency symbol "$" and weight symbol "kg" make UnitCostSign read
			// "$/kg".
			weightUnitSign = UnitConverter.GetSymbol(TypeUnit.Weight);
			currencyUnitSign = state.Parameters.Get(CostParameters.CurrencyUnitSymbol, default(string));
		}

		/// <summary>
		/// Raises state changed
		/// </summary>
		/// <param name="state"></param>
		protected override void OnStateChanged(PropertyPresenterState<BoltGradeUnitCosts> state)
		{
			base.OnStateChanged(state);
			var newUnitCosts = state.PropertyValue.SingleValue;
			// Each new state discards the current view models and rebuilds them from the incoming
			// value.
			SetUnitCosts(newUnitCosts);
			NotifyPropertyChanged(nameof(UnitCostSign));
		}

		#endregion Overriden Methods

		#region Sink Handlers

		/// <summary>
		/// Adds new diameter unit cost for a specific grade
		/// </summary>
		/// <param name="gradeUnitCost"></param>
		private void OnAddDiameter(BoltGradeCostVM gradeUnitCost)
		{
			// The chosen entry is mapped back to a nullable diameter, which AddDiameter checks for
			// duplicates.
			var propertiesList = _mprlService.GetBoltDiameters(default);
			var dataSelectorDlg = new DataSelectorDialog(Properties.Resources.MaterialCaption, propertiesList, true);
			// ShowDialog returns a nullable bool; a cancel or close yields false or null, and the
			// add is skipped.
			if (dataSelectorDlg.ShowDialog() == true)
			{
				var mprlModel = dataSelectorDlg.SelectedValue;
				var value = _mprlService.GetBoltDiameter(mprlModel);
				AddDiameter(value, gradeUnitCost);
			}
		}

		/// <summary>
		/// Deletes diameter unit cost for a specific grade.
		/// </summary>
		/// <param name="diameterCost"></param>
		public void OnDeleteDiameter(BoltDiameterCostVM diameterCost)
		{
			// Finds the grade whose diameter list holds this exact row object, then removes the
			// row from that grade and pushes the new model.
			UnitCosts.Where(x => x.UnitCosts.Any(b => b == diameterCost)).FirstOrDefault().UnitCosts.Remove(diameterCost);
			UpdateUnitCosts();
        }

		private void OnAddGrade()
		{
			var propertiesList = _mprlService.GetBoltGrades();
			var dlg = new DataSelectorDialog(Properties.Resources.MaterialCaption, propertiesList, false);
			if (dlg.ShowDialog() == true)
			{
				var mprlModel = dlg.SelectedValue;
				// Only the identifier of the chosen catalogue item is kept; AddGrade uses its
				// ItemId to reject duplicates.
				AddGrade(mprlModel.GetMprlItemIdentifier());
			}
		}

		public void OnDeleteGrade(BoltGradeCostVM item)
		{
			var gradeUnitCost = UnitCosts.FirstOrDefault(x => x.BoltGradeId == item.BoltGradeId);
			// Unhooks the inner diameter collection first; removing the grade from UnitCosts then
			// unhooks the grade's own PropertyChanged.
			gradeUnitCost.UnitCosts.CollectionChanged -= this.UnitCosts_CollectionChanged;
			UnitCosts.Remove(gradeUnitCost);
			UpdateUnitCosts();
        }

        #endregion Sink Handlers

        #region AddRemoveRows

		/// <summary>
		/// Adds grade
		/// </summary>
		/// <param name="item"></param>
		private void AddGrade(MprlItemIdentifier item)
		{
			// A grade is added only once per ItemId; grades with no identifier yield a null ItemId
			// in this check.
			if (UnitCosts.Select(x => x.BoltGradeId?.ItemId).Contains(item.ItemId))
			{
				return;
			}

			BoltGradeCostVM boltGradCostItem = new BoltGradeCostVM(new BoltGradeCost { BoltGradeId = item, UnitCosts = GetDefaultBoltDiameterCost() }, _mprlService);
			// The new grade starts with one diameter row that has no diameter value and a cost of
			// defaultUnitCost.
			boltGradCostItem.UnitCosts.CollectionChanged += UnitCosts_CollectionChanged;
			boltGradCostItem.UnitCosts.AddRange(GetDefaultBoltDiameterCost().Select(x => new BoltDiameterCostVM(x)));

			UnitCosts.Add(boltGradCostItem);
			UpdateUnitCosts();
        }

		/// <summary>
		/// Adds unit cost to a particular bolt grade set
		/// </summary>
		/// <param name="diameter"></param>
		/// <param name="gradeUnitCost"></param>
		private void AddDiameter(double? diameter, BoltGradeCostVM gradeUnitCost)
		{
			BoltGradeCostVM gradeUnitCostItem = UnitCosts.FirstOrDefault(x => x.BoltGradeId == gradeUnitCost.BoltGradeId);

			// Exits when the grade is no longer listed or already has this diameter; a null
			// diameter matches an existing empty row.
			if (gradeUnitCostItem == null || gradeUnitCostItem.UnitCosts.Select(x => x.BoltDiameter).Contains(diameter))
			{
				return;
			}

			// For example, if the first grade's first row costs 12.5 at initialization, a newly
			// picked diameter starts at 12.5; otherwise it starts at 0.
			BoltDiameterCost boltDiameterCostItem = new BoltDiameterCost { BoltDiameter = diameter, UnitCost = defaultUnitCost };
			gradeUnitCostItem.UnitCosts.Add(new BoltDiameterCostVM(boltDiameterCostItem));
			UpdateUnitCosts();
		}

		private List<BoltDiameterCost> GetDefaultBoltDiameterCost()
		{
			// Each call returns a new list, so grades never share the placeholder row object.
			return new List<BoltDiameterCost>
			{
				new BoltDiameterCost()
				{
					UnitCost = defaultUnitCost
				}
			};
		}

		private void UpdateUnitCosts()
		{
			var unitCosts = new BoltGradeUnitCosts();
			// Copies only the grade identifier and diameter list of each view model into new
			// BoltGradeCost objects, in display order.
			foreach (var item in UnitCosts.Select(x => x.GetModel()))
			{
				unitCosts.Add(new BoltGradeCost { BoltGradeId = item.BoltGradeId, UnitCosts = item.UnitCosts });
			}

            this.SetValue(unitCosts, false, false);
		}

		#endregion AddRemoveRows
	}

	/// <summary>
	/// Chooses the grade template by name: a grade view model whose Name is null gets FirstItem,
	/// any other gets OtherItem.
	/// </summary>
	public class BoltGradeItemsDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate FirstItem { get; set; }

		public DataTemplate OtherItem { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if ((item as BoltGradeCostVM).Name == null)
			{
				return FirstItem;
			}

			return OtherItem;
		}
	}

	public class BoltDiameterItemsDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate FirstDiameterItem { get; set; }

		public DataTemplate OtherDiameterItem { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// A diameter row without a value, such as the placeholder a new grade starts with,
			// uses FirstDiameterItem; rows with a diameter use OtherDiameterItem.
			if (!(item as BoltDiameterCostVM).BoltDiameter.HasValue)
			{
				return FirstDiameterItem;
			}

			return OtherDiameterItem;
		}
	}
}
