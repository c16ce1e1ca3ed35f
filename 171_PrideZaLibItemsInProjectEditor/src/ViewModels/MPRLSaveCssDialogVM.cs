/*
 * View model of the save dialog: it takes the proposed name, tables and two callbacks from the
 * dialog parameters. It rechecks the name on each edit and shows a message while the name is
 * taken. It closes with the name and table only when both are acceptable. Adding a table runs the
 * supplied callback and selects the new table.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using GALVENO.UI.Common.Dialogs.ViewModels;
using CommunityToolkit.Mvvm.Input;
using PrideZa.UserMprl;
using PrideZa.UserMprl.Infrastructure.Entities;
using PrideZa.Translation;
using Prism.Services.Dialogs;
using PrideZa.Diagnostics;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
  /// <summary>
  /// Class providing view model for dialog for setting name and user css table
  /// </summary>
  public partial class MPRLSaveCssDialogVM : DialogViewModelBase
  {
		private Func<Table> _addTableFunc;
		private Func<string, bool> _validateCssName;
		private bool _invalidName;
		private string _name = "";
		private Table _selectedTable;

		/// <summary>
		/// Creates new instance of Class
		/// </summary>
		public MPRLSaveCssDialogVM()
		{
			this.Title = "MPRL";
			this.Tables = new ObservableCollection<Table>();
		}

		/// <summary>
		/// Css name
		/// </summary>
		public string Name
		{
			get => (this._name);
			set 
			{
				// Validation runs only when the value changes, so _validateCssName must be set
				// before Name is first assigned.
				if (SetProperty(ref _name, value))
					InvalidName = !this._validateCssName.Invoke(this.Name);
			}
		}

		/// <summary>
		/// List of tables
		/// </summary>
		public ObservableCollection<Table> Tables { get;}

		/// <summary>
		/// Flag indicating if css name is valid
		/// </summary>
		public bool InvalidName 
		{
			get => _invalidName;
			private set 
			{
				// The message binding is refreshed whenever the validity flag flips.
				if (SetProperty(ref _invalidName, value))
					RaisePropertyChanged(nameof(CssNameNotValidMsg));
			}
		}

		/// <summary>
		/// Name of css is not valid message
		/// </summary>
		public string CssNameNotValidMsg
		{
			get 
			{
				return string.Format(Resources.MPRL_InvalidCssNamePrompt, this.Name); 
			}
		}

		/// <summary>
		/// Selected table
		/// </summary>
		public Table SelectedTable
		{
			get => (this._selectedTable);
			set => SetProperty(ref _selectedTable, value); 
		}

		/// <summary>
		/// The toolkit generates AddTableCommand from this method; OkCommand and CancelCommand are
		/// generated the same way below.
		/// </summary>
		[RelayCommand]
		private void OnAddTable()
		{
			if (this._addTableFunc == null)
				return;

			var newTable = this._addTableFunc.Invoke();

			if (newTable != null)
			{
				this.Tables.Add(newTable);
				this.SelectedTable = newTable;
			}
		}

		[RelayCommand]
		private void OnOk()
		{
			// Rechecks here because the setter skips validation when the opened name equals the
			// initial empty value.
			this.InvalidName = !this._validateCssName.Invoke(this.Name);
			if (this.InvalidName) 
				return;

			// With no table selected, the dialog stays open and shows no message.
			if (this.SelectedTable == null)
				return;

			this.RaiseRequestClose(
				new DialogResult(ButtonResult.OK,
				new MPRLSaveCssDialogResultParameters(this.Name, this.SelectedTable)));
		}

		[RelayCommand]
		private void OnCancel()
		{
			this.RaiseRequestClose(new DialogResult(ButtonResult.Cancel));
		}

		public override void OnDialogOpened(IDialogParameters parameters)
		{
			this.Tables.AddRange(parameters.GetValue<IEnumerable<Table>>("tables"));
			this.SelectedTable = this.Tables.FirstOrDefault();
			this._addTableFunc = parameters.GetValue<Func<Table>>("addTableFunc");
			this._validateCssName = parameters.GetValue<Func<string, bool>>("validateName");
			// Name is assigned last so the validation callback is already in place when the setter
			// runs.
			this.Name = parameters.GetValue<string>("name");
		}
  }
}
