/*
 * Lets the user manage named settings templates for the store's settings type and code type:
 * listing them, saving the current state as a new one, loading, deleting, renaming and marking one
 * as default. Every change goes through the template repository and then calls
 * LoadExistingSettingsTemplates, which rebuilds FoundTemplates and restores a selection by name.
 * Loading a template dispatches its settings into the store and asks the parent settings view
 * model to rebuild and select its trees. The concrete type of the parent view model decides which
 * part of the store state is saved as a new template.
 */
using PrideZa.SettingsStore.Services;
using PrideZa.SettingsUI.Services;
using Unity;
using System.Windows;
using SyneLin.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GALVENO.ApplicationSettings;
using GALVENO.StructModel.Structure.FireExposure;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsStore.States;
using PrideZa.SettingsUI.ViewModels.ViewModelBase;
using PrideZa.Mvvm.Vm;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using System.Windows.Input;
using PrideZa.Mvvm.Command;
using PrideZa.SettingsStore;
using PrideZa.SettingsStore.Actions;
using PrideZa.SettingsUI.Views;

namespace PrideZa.SettingsUI.ViewModels
{
	public class TemplateSelectorViewModel : ReduxViewModelBase
	{
		public ICommand SaveCurrentCommand { get; set; }

		/// <summary>
		/// Gets or sets the LoadCommand
		/// </summary>
		public ICommand LoadCommand { get; set; }

		/// <summary>
		/// Gets or sets the DeleteCommand
		/// </summary>
		public ICommand DeleteCommand { get; set; }

		/// <summary>
		/// Gets or sets the RenameCommand
		/// </summary>
		public ICommand RenameCommand { get; set; }

		/// <summary>
		/// Gets or sets the SetDefaultCommand
		/// </summary>
		public ICommand SetDefaultCommand { get; set; }

		/// <summary>
		/// Gets or sets the found templates.
		/// </summary>
		public ObservableCollection<ISettingsTemplateInfo> FoundTemplates { get; set; }

		/// <summary>
		/// Resolved from the Unity container in the constructor; every repository call here is
		/// scoped by the store's SettingsType and CodeType.
		/// </summary>
		private readonly ISettingsTemplateRepository settingsTemplateRepo;

		/// <summary>
		/// Gets or sets the selected item.
		/// </summary>
		public ISettingsTemplateInfo SelectedItem
		{
			get
			{
				return this.selectedItem;
			}

			set
			{
				// No equality check, so assigning the same item still raises all the notifications
				// below.
				this.selectedItem = value;
				RaisePropertyChanged(nameof(SelectedItem));
				// These extra names are raised so that bindings which depend on the current
				// selection re-read their values whenever it changes.
				RaisePropertyChanged("IsDefault");
				RaisePropertyChanged("IsSelected");
				RaisePropertyChanged("IsFactoryTemplate");
				RaisePropertyChanged("Name");
			}
		}

		private readonly ViewModelBase.ReduxSettingsViewModelBase parentVM;
		private ISettingsTemplateInfo selectedItem;
		
		private IErrorHandler errorHandler;
		private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharedsettings.ui.templateselectorviewmodel");
		public string Title { get; set; }

		/// <summary>
		/// The commands are built and the list is loaded before parentVM is assigned, so nothing
		/// reached from LoadExistingSettingsTemplates may use parentVM at construction time.
		/// </summary>
		public TemplateSelectorViewModel(string title, ReduxSettingsViewModelBase parentVM, ISettingsStore<ISettingsState> store, string templateName = null) : base(store)
		{
			this.settingsTemplateRepo = UnityManager.Container.Resolve<ISettingsTemplateRepository>();

			this.errorHandler = UnityManager.Container.Resolve<IErrorHandler>();

			this.InitializeCommands();
			this.LoadExistingSettingsTemplates(templateName);
			Title = title;
			this.parentVM = parentVM;
		}

		/// <summary>
		/// Loads the existing settings templates.
		/// </summary>
		private void LoadExistingSettingsTemplates(string selectedName = null)
		{
			// The unit system argument is always the enum's default value, so the listing does not
			// filter by the template's own unit system.
			IList<SettingsTemplateInfo> foundTemplates = this.settingsTemplateRepo.GetSettingsTemplates(this.store.SettingsType, this.store.CodeType, default(GALVENO.Units.EUnitSystem));
			if (foundTemplates.Count == 0)
			{
				// When the repository finds no templates, the user is asked whether to recover; on
				// yes the template directories are recreated and the method calls itself again,
				// and in both cases FoundTemplates is left as it was.
				MessageDialog.YesNo(Properties.Resources.TemplatesRecovery, Properties.Resources.LoadingTemplatesFailed, MessageDesign.Warning, (b) =>
				{
					if(b.HasValue && b.Value)
					{
						new SettingsTemplateInstaller().CreateSettingsTemplateDirectories(SyneLin.Constants.SettingsTemplateFolder);
						this.LoadExistingSettingsTemplates();
					}
				});
				return;
			}

			// With no explicit name, the name of the current selection is kept so that a reload
			// keeps the same template selected.
			if (selectedName == null && this.SelectedItem != null)
			{
				selectedName = this.SelectedItem.Name;
			}

			this.FoundTemplates = new ObservableCollection<ISettingsTemplateInfo>(foundTemplates);
			this.FoundTemplates.Move(foundTemplates.IndexOf(foundTemplates.FirstOrDefault(t => t.IsFactoryTemplate)), 0); // move factory templates to index 0
			RaisePropertyChanged(nameof(FoundTemplates));

			// Example: after deleting "A" while it was selected, selectedName is "A", no entry
			// matches, SelectedItem becomes null, and the check below falls back to the first
			// entry, which is the factory template after the move.
			if (selectedName != null)
			{
				this.SelectedItem = FoundTemplates.Where(temp => temp.Name == selectedName).FirstOrDefault();
			}
			else
			{
				// First() cannot throw here because the empty case has already returned.
				this.SelectedItem = FoundTemplates.First();
			}

			if (this.SelectedItem == null)
			{
				this.SelectedItem = this.FoundTemplates.First();
			}
		}

		/// <summary>
		/// Creates a new setting template.
		/// </summary>
		/// <param name="templateName">Name of the template.</param>
		private void CreateNewSettingsTemplate(string templateName)
		{
			ISettings currentSettings = null;
			// The parent's runtime type picks the matching state class and its settings property;
			// if no case matches, currentSettings stays null and is passed on to the repository as
			// it is.
			switch (parentVM)
			{
				case ConcreteFireDesignSettingsViewModel _:
					currentSettings = (this.store.GetState() as ConcreteFireDesignSettingsState).FireDesignSettings;
					break;
				case CostSettingsViewModel _:
					currentSettings = (this.store.GetState() as CostSettingsState).CostSettings;
					break;
				case PDSettingsViewModel _:
					currentSettings = (this.store.GetState() as PDSettingsState).PDSettings;
					break;
				case SteelFireDesignSettingsViewModel _:
					currentSettings = (this.store.GetState() as SteelFireDesignSettingsState).SteelFireDesignSettings;
					break;
				case LEXSettingsViewModel _:
					currentSettings = (this.store.GetState() as LEXSettingsState).LoadExtremesSetings;
					break;
			}
			this.settingsTemplateRepo.CreateSettingsTemplate(currentSettings, this.store.CodeType, templateName, false);
			this.LoadExistingSettingsTemplates();
		}

		/// <summary>
		/// Renames the settings template.
		/// </summary>
		/// <param name="oldTemplateName">Old name of the template.</param>
		/// <param name="newTemplateName">New name of the template.</param>
		/// <param name="isDefault">Determines if the currently selected template is the default one</param>
		private void RenameSettingsTemplate(string oldTemplateName, string newTemplateName, bool isDefault)
		{
			settingsTemplateRepo.RenameSettingsTemplate(store.SettingsType, store.CodeType, oldTemplateName, newTemplateName);

			LoadExistingSettingsTemplates();
			// LoadExistingSettingsTemplates reselects by the old name, finds nothing and falls
			// back to the first entry, so the renamed template is selected again here by its new
			// name.
			this.SelectedItem = FoundTemplates.Where(temp => temp.Name == newTemplateName).FirstOrDefault();
		}

		private void SetSettingsTemplateAsDefault(ISettingsTemplateInfo settingsTemplateInfo)
		{
			settingsTemplateRepo.SetSettingsTemplateAsDefault(store.SettingsType, store.CodeType, settingsTemplateInfo);
			LoadExistingSettingsTemplates();
		}

		/// <summary>
		/// Deletes the current settings template.
		/// </summary>
		private void DeleteSettingsTemplate(string templateName)
		{
			settingsTemplateRepo.DeleteSettingsTemplate(store.SettingsType, store.CodeType, templateName);

			LoadExistingSettingsTemplates();
		}

		/// <summary>
		/// Loads the selected settings template.
		/// </summary>
		/// <param name="settingsTemplateInfo">The settings template information.</param>
		private void LoadSelectedSettingsTemplate(ISettingsTemplateInfo settingsTemplateInfo, bool isFactoryTemplate)
		{
			GALVENO.ApplicationSettings.ISettings factorySettings = null;

			if (isFactoryTemplate)
			{
				// Factory templates are not read from storage: default settings are built for the
				// template's unit system with fire resistance class R60.
				factorySettings = new ProjectSharedSettingsFactory().GetDefaultSettings(store.SettingsType, store.CodeType, settingsTemplateInfo.UnitSystem, FireResistanceClassType.R60);
			}
			else
			{
				try
				{
					factorySettings = settingsTemplateRepo.GetSettingsFromTemplate(store.SettingsType, store.CodeType, settingsTemplateInfo.Name);
				}
				catch (Exception)
				{
					MessageBox.Show(Properties.Resources.LoadingSettingsCorrupted, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
					return;
				}
			}

			if (factorySettings != null)
			{
				// Load is dispatched before save, so the save action acts on the settings that
				// were just loaded.
				store.Dispatch(new LoadSettingsAction(factorySettings));
				store.Dispatch(new SaveSettingsAction(store.SettingsType));

				parentVM.RegisterHierarchicalTrees(SelectedItem.Name);

				// The parent's last registered tree becomes the selected one, which also refreshes
				// its Items through the base class setter.
				parentVM.SelectedHierarchicalTree = parentVM.HierarchicalTrees.LastOrDefault();
			}
			else
			{
				// A null result from the repository is treated as a deleted template: the user is
				// told, and the entry is removed and the list reloaded.
				MessageBox.Show(Properties.Resources.LoadingSettingsDeleted, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
				this.DeleteSettingsTemplate(settingsTemplateInfo.Name);
			}
		}

		/// <summary>
		/// Initializes the commands.
		/// </summary>
		internal void InitializeCommands()
		{
			this.SaveCurrentCommand = new DelegateCommand(() =>
			{
				InputDialog dialog = new InputDialog(Properties.Resources.NewTemplateName);
				dialog.Owner = Application.Current.Windows.OfType<SettingsView>().FirstOrDefault();
				// A new name must be confirmed, not blank or whitespace, and must not exactly
				// match an existing name (case-sensitive ==); a cancelled dialog shows nothing.
				if (dialog.ShowDialog().GetValueOrDefault() && !string.IsNullOrWhiteSpace(dialog.Result))
				{
					if (!FoundTemplates.Where(temp => dialog.Result == temp.Name).Any())
					{
						this.CreateNewSettingsTemplate(dialog.Result);
					}
					else
					{
						MessageDialog.Error(Properties.Resources.TemplateExistsMgs, null);
					}
				}
				else if (dialog.DialogResult.Value)
				{
					MessageDialog.Error(Properties.Resources.InvalidTemplateName, null);
				}
			});

			this.LoadCommand = new DelegateCommand(() =>
			{
				if (this.SelectedItem != null)
				{
					// The callback reads SelectedItem when the user answers, not when the command
					// was run.
					MessageDialog.YesNo(Properties.Resources.LoadNewTemplate, Properties.Resources.LoadNewTemplateMsg, MessageDesign.Question, value =>
					{
						if (value.HasValue && value.GetValueOrDefault())
						{
							this.LoadSelectedSettingsTemplate(this.SelectedItem, this.SelectedItem.IsFactoryTemplate);
						}
					});
				}
			});

			this.DeleteCommand = new DelegateCommand(() =>
			{
				if (this.SelectedItem != null)
				{
					MessageDialog.YesNo(Properties.Resources.DeleteTemplate, Properties.Resources.DeleteTemplateMsg, MessageDesign.Warning, value =>
					{
						if (value.HasValue && value.Value)
						{
							// After deletion the reload cannot find the removed name and selects
							// the first template instead.
							this.DeleteSettingsTemplate(this.SelectedItem.Name);
						}
					});
				}
			});

			this.RenameCommand = new DelegateCommand(() =>
			{
				if (this.SelectedItem != null)
				{
					InputDialog dialog = new InputDialog(Properties.Resources.RenameTemplate);
					dialog.Owner = Application.Current.Windows.OfType<SettingsView>().FirstOrDefault();
					if (dialog.ShowDialog().GetValueOrDefault() && !string.IsNullOrWhiteSpace(dialog.Result))
					{
						// The duplicate check also rejects entering the selected template's own
						// current name.
						if (!FoundTemplates.Where(temp => dialog.Result == temp.Name).Any())
						{
							this.RenameSettingsTemplate(this.SelectedItem.Name, dialog.Result, SelectedItem.IsDefault);
						}
						else
						{
							MessageDialog.Error(Properties.Resources.TemplateExistsMgs, null);
						}
					}
					else if (dialog.DialogResult.Value)
					{
						MessageDialog.Error(Properties.Resources.InvalidTemplateName, null);
					}
				}
			});

			this.SetDefaultCommand = new DelegateCommand(() =>
			{
				if (this.SelectedItem != null)
				{
					this.SetSettingsTemplateAsDefault(this.SelectedItem);
				}
			});
		}
	}
}
