/*
 * Hosts the settings dialog. For each settings store it registers in the Unity container a named
 * section view model and an action dispatcher, then builds the list of sections that the setup
 * allows. Selecting a section resolves its view model by the section's ToString() value, so that
 * string must match a registration name. Save dispatches a save action to every non-null store and
 * Cancel only closes; IsSaved tells the caller which one ran. The store registrations must exist
 * before the first section is selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using GALVENO.ApplicationSettings;
using GALVENO.ProjectData;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using PrideZa.SettingsStore;
using PrideZa.SettingsStore.Actions;
using PrideZa.SettingsStore.Services;
using PrideZa.SettingsStore.States;
using PrideZa.SettingsUI.Services;
using PrideZa.SettingsUI.Services.Actions;
using PrideZa.SettingsUI.ViewModels.ViewModelBase;
using MahApps.Metro.Controls.Dialogs;
using Unity;

namespace PrideZa.SettingsUI.ViewModels
{
    public class SettingsViewModel : ReduxViewModelBase
    {
        /// <summary>
        /// Static and reassigned by every constructor call, so all instances share the logger set
        /// by the latest one.
        /// </summary>
        public static IIdeaLogger IdeaLogger;

        /// <summary>
        /// Invoked by both SaveSettings and Cancel; the owner reads IsSaved to tell the two apart.
        /// </summary>
        public Action DialogClosed;
        
        public SettingsViewModel(
                IAppSettings appSettingsService, 
                IList<ISettingsStore<ISettingsState>> settingsStores,
                IDialogCoordinator dialogCoordinator)
        {
            IdeaLogger = IdeaDiagnostics.GetLogger("prideza.settingsui.viewmodels");
            
            SettingsStores = settingsStores;
            // Must run before SelectedSettingsItem is set below, because selecting a section
            // resolves the view models registered here.
            Initialize();

            RegisterSettingsSections(appSettingsService);

            // The app settings and a TemplatesOnDisk repository rooted at SettingsTemplateFolder
            // go into the container; the dialog coordinator and this view model are added only
            // after the first section has been resolved.
            UnityManager.Container.RegisterInstance(appSettingsService);
            ISettingsTemplateRepository templatesMemory = new TemplatesOnDisk(SyneLin.Constants.SettingsTemplateFolder);
            UnityManager.Container.RegisterInstance(templatesMemory);

            // Goes through the property setter, so the first section's view model is resolved and
            // shown at once; with an empty SettingsList this is null and CurrentSettingsViewModel
            // stays unset.
            SelectedSettingsItem = SettingsList.FirstOrDefault();

            // CanSaveSettings returns true, so the save command is always enabled.
            SaveSettingsCommand = new DelegateCommand(SaveSettings, CanSaveSettings);
            CancelCommand = new DelegateCommand(Cancel);

            UnityManager.Container.RegisterInstance(dialogCoordinator);
            UnityManager.Container.RegisterInstance(this);

            // Stays false until SaveSettings runs; Cancel never sets it.
            IsSaved = false;
        }

        /// <summary>
        /// Holds list of ISettingsStores
        /// </summary>
        private IList<ISettingsStore<ISettingsState>> SettingsStores { get; } = new List<ISettingsStore<ISettingsState>>();

        /// <summary>
        /// Provide Settings sections associated with current application.
        /// </summary>    
        public ObservableCollection<ISettings> SettingsList { get; set; }
        
        private ISettings selectedSettingsItem;        
        public ISettings SelectedSettingsItem
        {
            get { return selectedSettingsItem; }
            set
            {
                // The change handler runs even when SetProperty sees an unchanged value, so
                // selecting the same item again resolves a new view model.
                SetProperty(ref selectedSettingsItem, value);
                OnSelectedSettingsItemChanged(SelectedSettingsItem);
            }
        }

        private ReduxSettingsViewModelBase currentSettingsViewModel;        
        public ReduxSettingsViewModelBase CurrentSettingsViewModel
        {
            get { return currentSettingsViewModel; }
            set { SetProperty(ref currentSettingsViewModel, value); }
        }

        public ICommand SaveSettingsCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public bool IsSaved { get; private set; }

        public void Cancel()
        {
            // Closes without dispatching any save action and leaves IsSaved false.
            DialogClosed?.Invoke();
        }

        /// <summary>
        /// Registers ViewModels for every type of settings store.
        /// </summary>    
        private void Initialize()
        {
            // Null stores are skipped. A store whose SettingsType has no case below still gets an
            // action dispatcher but no section view model.
            foreach (ISettingsStore<ISettingsState> settingStore in this.SettingsStores)
            {
                if (settingStore != null)
                {
                    switch (settingStore.SettingsType)
                    {
                        case SettingsType.CostSetting:
                            // InjectionConstructor selects the constructor that accepts this store
                            // and passes this exact instance; the name is the key that
                            // OnSelectedSettingsItemChanged looks up.
                            UnityManager.Container.RegisterType<ReduxSettingsViewModelBase, CostSettingsViewModel>("Cost", new Unity.Injection.InjectionConstructor(settingStore));
                            break;
                        case SettingsType.PreDesignSettings:
                            UnityManager.Container.RegisterType<ReduxSettingsViewModelBase, PDSettingsViewModel>("Pre-design", new Unity.Injection.InjectionConstructor(settingStore));
                            break;
                        case SettingsType.SolverSettings:
                            UnityManager.Container.RegisterType<ReduxSettingsViewModelBase, SolverSettingsViewModel>("Solver", new Unity.Injection.InjectionConstructor(settingStore));
                            break;
                        case SettingsType.ConcreteSettings:
                            UnityManager.Container.RegisterType<ReduxSettingsViewModelBase, ConcreteSettingsViewModel>("Concrete", new Unity.Injection.InjectionConstructor(settingStore));
                            break;
                        case SettingsType.ConcreteFireDesign:
                            // Fire design and load extremes use the RegistrationName constants of
                            // their settings classes as keys instead of literal strings.
                            UnityManager.Container.RegisterType<ReduxSettingsViewModelBase, ConcreteFireDesignSettingsViewModel>(GALVENO.ApplicationSettings.FireDesign.ConcreteFireDesignSettings.RegistrationName, new Unity.Injection.InjectionConstructor(settingStore));
                            break;
                        case SettingsType.SteelFireDesign:
                            UnityManager.Container.RegisterType<ReduxSettingsViewModelBase, SteelFireDesignSettingsViewModel>(GALVENO.ApplicationSettings.FireDesign.SteelFireDesignSettings.RegistrationName, new Unity.Injection.InjectionConstructor(settingStore));
                            break;
                        case SettingsType.LoadExtremes:
                            UnityManager.Container.RegisterType<ReduxSettingsViewModelBase, LEXSettingsViewModel>(GALVENO.ApplicationSettings.LoadExtremes.LoadExtremesSettings.RegistrationName, new Unity.Injection.InjectionConstructor(settingStore));
                            break;
                    }

                    // One singleton dispatcher per settings tag, built around this store; a later
                    // store with the same tag replaces the earlier registration.
                    UnityManager.Container.RegisterSingleton<IActionDispatcher, ActionDispatcher>(settingStore.GetState().GetSettingsTag(), new Unity.Injection.InjectionConstructor(settingStore));
                }
            }
        }

        /// <summary>
        /// Register SettingsList.
        /// </summary>
        private void RegisterSettingsSections(IAppSettings appSettingsService)
        {
            // Sections depend on the setup. Concrete gives Concrete, Solver and, with fire design,
            // concrete fire design. Otherwise the list is Cost, Design, optional steel fire design
            // and Load extremes. For example, ConcreteSetup false and FireDesignSetup true gives
            // four sections in that order.
            this.SettingsList = new ObservableCollection<ISettings>();

            if (appSettingsService.ConcreteSetup)
            {
                var concrete = new GALVENO.ApplicationSettings.Concrete.ConcreteSettings();
                concrete.DisplayName = SettingsUI.Properties.Resources.Concrete;
                SettingsList.Add(concrete);

                var solver = new GALVENO.ApplicationSettings.Solver.SolverSettings();
                solver.DisplayName = SettingsUI.Properties.Resources.Solver;
                SettingsList.Add(solver);

                if (appSettingsService.FireDesignSetup)
                {
                    var firedesign = new GALVENO.ApplicationSettings.FireDesign.ConcreteFireDesignSettings();
                    firedesign.DisplayName = SettingsUI.Properties.Resources.FireDesign;
                    SettingsList.Add(firedesign);
                }
            }
            else
            {
                var cost = new GALVENO.ApplicationSettings.Cost.CostSettings();
                cost.DisplayName = SettingsUI.Properties.Resources.Cost;
                SettingsList.Add(cost);

                var predesign = new GALVENO.ApplicationSettings.PreDesign.PDSettings();
                predesign.DisplayName = SettingsUI.Properties.Resources.Design;
                SettingsList.Add(predesign);

                if (appSettingsService.FireDesignSetup)
                {
                    var firedesign = new GALVENO.ApplicationSettings.FireDesign.SteelFireDesignSettings();
                    firedesign.DisplayName = SettingsUI.Properties.Resources.FireDesign;
                    SettingsList.Add(firedesign);
                }

                var loadextremes = new GALVENO.ApplicationSettings.LoadExtremes.LoadExtremesSettings();
                loadextremes.DisplayName = SettingsUI.Properties.Resources.LoadExtremes;
                SettingsList.Add(loadextremes);
            }

        }
        private void OnSelectedSettingsItemChanged(ISettings selectedSettingsItem)
        {
            // Clearing the selection keeps the previous CurrentSettingsViewModel.
            if (selectedSettingsItem == null)
            {
                return;
            }

            // Resolves by name through ToString(). The types were registered without a lifetime
            // manager, so each call builds a new view model around its store.
            CurrentSettingsViewModel = UnityManager.Container.Resolve<ReduxSettingsViewModelBase>(selectedSettingsItem.ToString());
        }


        /// <summary>
        /// Dispatch save settings action on all settings stores.
        /// </summary>    
        private void SaveSettings()
        {
            foreach (ISettingsStore<ISettingsState> settingsStore in this.SettingsStores)
            {
                if (settingsStore != null)
                {
                    // Each action carries the SettingsType of the store it is sent to.
                    settingsStore.Dispatch(new SaveSettingsAction(settingsStore.SettingsType));
                }
            }

            // Set before DialogClosed fires, so the owner sees true when it handles the close.
            IsSaved = true;
            DialogClosed?.Invoke();
        }

        private bool CanSaveSettings()
        {
            return true;
        }
    }
}
