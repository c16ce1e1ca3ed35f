/*
 * Assembles the new-connection wizard view model and the view models for single design items. The
 * constructor stores the injected services and builds the wizard's own helpers: one proposal
 * filter wrapper, a picture factory and a definition reader over the given file system, and one
 * path manager shared by the reader and the geometry view model factory. Each wizard request
 * constructs the wizard, loads geometry definitions into rows, fills the child view models, and
 * wires AddConnection back to the wizard. The same instance also acts as the design-item view
 * model factory given to the design item collection.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConDesignProposer.Common.Impl;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Connections.PresentationLogic.Properties;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;
using PrideZa.PropertyGrid;
using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;
using System.Threading.Tasks;
#nullable enable
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.AppErrorHandler.Interfaces;

namespace PrideZa.Connections.PresentationLogic.Factories
{
    /// <inheritdoc/>
    public class NewItemWizardViewModelFactory : INewItemWizardViewModelFactory, IConnectionDesignItemViewModelFactory
    {
        private readonly IConDesignRepository designRepository;
        private readonly IDesignSetSynchronizer designSetSynchronizer;
        private readonly IAddConnectionHandler addConnectionHandler;
        private readonly ICollectionViewService collectionViewService;
        private readonly Helpers.IConnectionTemplateGetter connectionTemplateGetter;
        private readonly IGeometryDefinitionPictureFactory geometryDefinitionPictureFactory;
        private readonly IWizardPathManager pathManager;
        private readonly IGeometryDefinitionViewModelFactory geometryDefinitionViewModelFactory;
        private readonly IWizardGeometryDefinitionReader wizardGeometryDefinitionReader;
        private readonly IPropertyGrid propertyGrid;
        private readonly ISharedSettingsProvider sharedSettingsProvider;
        private readonly ISettings<GeneralSettings> settings;
        private readonly IErrorHandler errorHandler;

        public NewItemWizardViewModelFactory(IConDesignRepository designRepository, IDesignSetSynchronizer designSetSynchronizer, IAddConnectionHandler addConnectionHandler, ICollectionViewService collectionViewService, IPropertyGrid propertyGrid, IFileSystem fileSystem, ISharedSettingsProvider sharedSettingsProvider, ISettings<GeneralSettings> settings, IErrorHandler errorHandler)
        {
            this.designRepository = designRepository;
            this.designSetSynchronizer = designSetSynchronizer;
            this.addConnectionHandler = addConnectionHandler;
            this.collectionViewService = collectionViewService;
            this.propertyGrid = propertyGrid;
            this.sharedSettingsProvider = sharedSettingsProvider;
            this.settings = settings;
            this.errorHandler = errorHandler;

            // One filter and wrapper exist per factory instance, so typology view models in every
            // wizard built by this factory refer to the same filter object.
            ProposalFilter filter = new();
            var filterWrapper = new ProposalFilterWrapper(filter);

            geometryDefinitionPictureFactory = new GeometryDefinitionPictureFactory(fileSystem);
            // This one path manager is shared by the definition reader and the geometry definition
            // view model factory.
            pathManager = new WizardPathManager();
            geometryDefinitionViewModelFactory = new GeometryDefinitionViewModelFactory(geometryDefinitionPictureFactory, pathManager, filterWrapper);
            wizardGeometryDefinitionReader = new WizardGeometryDefinitionReader(fileSystem, pathManager);
            // The single template getter is passed to both the wizard and its
            // AddConnectionViewModel.
            connectionTemplateGetter = new Helpers.ConnectionTemplateGetter();
        }

        /// <inheritdoc/>
        public async Task<INewItemWizardViewModel> CreateForAddingAsync(Action onFinishedCallback)
        {
            // Adding to an existing project: firstConnection is false, and the callback is
            // forwarded to AddConnectionViewModel.
            return await CreateAsync(false, onFinishedCallback);
        }

        /// <inheritdoc/>
        public async Task<INewItemWizardViewModel> CreateForEmptyProjectAsync()
        {
            // Empty project: firstConnection is true and no callback is given, so
            // AddConnectionViewModel receives null.
            return await CreateAsync(firstConnection: true);
        }

        private async Task<INewItemWizardViewModel> CreateAsync(bool firstConnection, Action? onFinishedCallback = null)
        {
            // Every call gets a fresh WizardStateManager, while the repository, handlers, template
            // getter and error handler are the factory's shared instances.
            var wizardViewModel = new NewItemWizardViewModel(
                designRepository,
                designSetSynchronizer,
                addConnectionHandler,
                connectionTemplateGetter,
                errorHandler,
                new WizardStateManager(),
                firstConnection);
            // The factory passes itself as the design-item view model factory, which is why it
            // also implements IConnectionDesignItemViewModelFactory.
            wizardViewModel.DesignItems = new DesignItemCollectionViewModel(collectionViewService, this);
            // All geometry definitions are read and turned into view models before the remaining
            // children are assigned.
            wizardViewModel.GeometryDefinitions = await CreateGeometryDefinitions();
            wizardViewModel.CrossSectionsSelection = new CrossSectionsSelectionViewModel();
            wizardViewModel.DesignSetSelection = new DesignSetSelectionViewModel();
            // Initial property values come from the new-project defaults in the general settings.
            wizardViewModel.SpecifyProperties = new SpecifyPropertiesViewModel(propertyGrid, sharedSettingsProvider, settings.Fetch<InitialSettings>(x => x.NewProjectDefaults.InitialSettings));
            wizardViewModel.SearchBox = new SearchBoxViewModel();
            // Assigned last; it receives the wizard itself and the optional callback, which is
            // null for an empty project.
            wizardViewModel.AddConnection = new AddConnectionViewModel(addConnectionHandler, connectionTemplateGetter, errorHandler, wizardViewModel, onFinishedCallback);

            return wizardViewModel;
        }

        /// <inheritdoc/>
        public async Task<IConnectionDesignItemViewModel> CreateAsync(IConDesignItem item)
        {
            // The picture is fetched from the repository by item id on every call; nothing is
            // cached here.
            byte[] image = await designRepository.GetPictureAsync(item.ConDesignItemId);
            string? tooltip = CreateTooltip(item);

            return new ConnectionDesignItemViewModel(item, image, tooltip);
        }

        private static string? CreateTooltip(IConDesignItem item)
        {
            // Only items for which IsIdeaSetItem is true get a tooltip; their Name is the key into
            // the IdeaSetItems resources, and every other item gets null.
            if (!item.IsIdeaSetItem())
            {
                return null;
            }

            return TranslationHelper.GetByNeutralStringAsKey(item.Name, IdeaSetItems.ResourceManager, "IdeaSetItems");
        }

        private async Task<IGeometryDefinitionsViewModel> CreateGeometryDefinitions()
        {
            // One array per grid row; the predefined row is appended after all definition rows.
            var viewModels = new List<IGeometryDefinitionViewModel[]>();

            // Sorting by Column before GroupBy relies on GroupBy keeping source order inside each
            // group, so each row list is ordered by column, and the groups are then ordered by
            // row. For definitions (row 1, col 2), (row 0, col 1) and (row 1, col 0), the result
            // is [[r0c1], [r1c0, r1c2]]. Gaps in row or column numbers do not produce empty cells.
            IEnumerable<List<Dto.WizardGeometryDefinition>> geometryDefinitions = (await wizardGeometryDefinitionReader.ReadAsync())
                .OrderBy(d => d.Column)
                .GroupBy(d => d.Row)
                .OrderBy(group => group.Key)
                .Select(group => group.ToList());

            foreach (var group in geometryDefinitions)
            {
                // Within a row the view models are created concurrently; Task.WhenAll returns them
                // in the order of the row list, and rows are processed one after another.
                IEnumerable<Task<IGeometryDefinitionViewModel>> definitionVms = group.Select(geometryDefinitionViewModelFactory.CreateForTypologyAsync);
                viewModels.Add(await Task.WhenAll(definitionVms));
            }

            viewModels.Add(await CreatePredefinedGroup());

            return new GeometryDefinitionsViewModel(viewModels);
        }

        /// <summary>
        /// The three entries are created one at a time, and the array is ordered all geometries,
        /// timber, seismic, which differs from the order of the factory's methods.
        /// </summary>
        private async Task<IGeometryDefinitionViewModel[]> CreatePredefinedGroup()
        {
            IGeometryDefinitionViewModel all = await geometryDefinitionViewModelFactory.CreateAllGeometriesAsync();
            IGeometryDefinitionViewModel allTimber = await geometryDefinitionViewModelFactory.CreateAllTimberAsync();
            IGeometryDefinitionViewModel allSeismic = await geometryDefinitionViewModelFactory.CreateAllSeismicAsync();

            return new IGeometryDefinitionViewModel[] { all, allTimber, allSeismic };
        }
    }
}
