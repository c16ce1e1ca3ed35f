/*
 * Backs a modal dialog for editing an ICssModel through a property grid. The constructor registers
 * a parameter mutator and command handlers on the grid, binds the model to it and renders the
 * first picture. Each grid data change re-renders Picture from the same model, and validation
 * failures are shown as one error message. Commands raised by grid controls open nested dialogs
 * and return the chosen value to the grid, or null when nothing was chosen. Ok and Cancel raise
 * CloseDialog with true or false for the hosting window.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using PrideZa.CssDialogService.Models;
using GALVENO.SceneDrw2D;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.PropertyGrid.WsLib.Controls;
using System.Linq;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.PropertyGrid.Common;
using SyneLin.Controls;
using SyneLin.Controls.Other;
using GALVENO.Common.UnitConverters;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;
using PrideZa.SharedSettings.Providers;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssClient;
using SyneLin.GeometricItems;
using GALVENO.UI.Common.Services;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.PreDesign;
using SyneLin.Connections.Data;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
    partial class CssEditDialogViewModel : ModelDialogWindowViewModel
    {
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("libitemsonprojecteditor.csseditdialogviewmodel");

        public PrideZa.PropertyGrid.Presentation.IPropertyGridController Controller => _propertyGrid.Controller;

        private Scene2D _picture;
        public Scene2D Picture
        {
            get => _picture;
            set => SetProperty(ref _picture, value);
        }

        private readonly IPropertyGrid _propertyGrid;

        private readonly ICssModel _cssModel;

        private readonly CssDialogShapesLibrary _cssDialogShapesLibrary;

        private readonly ICssPresentationService _cssPresentationService;

        private readonly GcssDialogService _gcssDialogService;

        private readonly ISharedSettingsProvider _sharedSettingsProvider;

        private readonly CodeType _codeType;

        /// <summary>
        /// Initialised with null! so the non-nullable declaration compiles; Ok and Cancel still
        /// invoke it null-conditionally, so the dialog works with no subscriber.
        /// </summary>
        public event Action<bool> CloseDialog = null!;

        public CssEditDialogViewModel(IPropertyGrid propertyGrid,
            ICssModel cssModel,
            IUserMprlDatabaseService userMprlService,
            ICssPresentationService cssPresentationService,
            GcssDialogService gcssDialogService,
            ISharedSettingsProvider sharedSettingsProvider,
            CodeType codeType)
        {
            _propertyGrid = propertyGrid;
            _cssModel = cssModel;
            _cssPresentationService = cssPresentationService;
            _cssDialogShapesLibrary = new CssDialogShapesLibrary(userMprlService);
            _gcssDialogService = gcssDialogService;
            _sharedSettingsProvider = sharedSettingsProvider;
            _codeType = codeType;

            // The mutator feeds GetParametersForRegistration's weld and unit values to the grid,
            // and each Register call maps a grid command identifier to the handler that serves it.
            _propertyGrid.RegisterPropertyMutator(new DelegateMutator(GetParametersForRegistration));
            _propertyGrid.DelegateCommandHandler.Register<ShapeControlValue, ShapeControlValue>(LibItemsInProjectEditorCommands.OpenCssShapeDialog, OpenCssShapeDialog);
            _propertyGrid.DelegateCommandHandler.Register<ShapeControlValue, bool>(LibItemsInProjectEditorCommands.InitializeShapeControl, _cssDialogShapesLibrary.InitializeShapeDialogValues);
            _propertyGrid.DelegateCommandHandler.Register<GeneralCssWsData, GeneralCssWsData>(LibItemsInProjectEditorCommands.OpenGcssShapeDialog, OpenGcssDialog);
            // This command carries the centerline together with the callback that receives the
            // edited result, so the handler returns nothing to the grid.
            _propertyGrid.DelegateCommandHandler.Register<(ThinWalledSectCenterline, Action<ThinWalledSectCenterline>)>(PropertyGrid.WsLib.LibItemCommands.OpenThinWalledSectionDialog, e => CrossSectionHelper.ThinWalledSectionDialog(e.Item1, e.Item2));

            PropertyGridExtension.SetObjects(_propertyGrid, cssModel);
            _propertyGrid.DataChanged += OnPropertyGridDataChanged;
            _propertyGrid.ValidationFailed += _propertyGrid_ValidationFailed;
            // Written to the backing field rather than to Picture, so no change notification is
            // raised while the view model is still being constructed.
            _picture = _cssPresentationService.GetPicture(cssModel);
            Title = ShapeId.GetTitle(cssModel.ShapeObj);
        }

        private void _propertyGrid_ValidationFailed(PropertyGrid.Events.ValidationFailedArgs obj)
        {
            // Joins every error message with newlines, so several failures show up together in one
            // error box.
            MessageDialog.Error(string.Join("\n", obj.GetAllErrors().Select(e => e.Message)));
        }

        /// <summary>
        /// Each call loads fresh unit settings and reads the weld size type once; the returned Func
        /// then keeps handing out that captured value, while the weld options Func rebuilds its
        /// list every time it is invoked.
        /// </summary>
        protected IEnumerable<(IParameter, object)> GetParametersForRegistration()
        {
            var unitsSetting = new GALVENO.Common.UnitConverters.UnitsSetting();
            unitsSetting.Load();

            WeldSizeType weldSizeType = _cssDialogShapesLibrary.GetWeldSizeType(_sharedSettingsProvider, _codeType);

            // SkipLast(1) drops the final default weld code; for example, defaults A, B, C become
            // options A, B.
            return new List<(IParameter parameter, object value)>()
            {
                (PropertyGrid.WsLib.LibItemParameters.WeldSizeType, new Func<WeldSizeType>(() => weldSizeType)),
                (PropertyGrid.WsLib.LibItemParameters.WeldTypeOptions, new Func<IEnumerable<WeldTypeCode>>(() => GALVENO.UI.Common.Services.WeldTypeCodeImageProvider.GetDefaultWelds(_codeType).SkipLast(1).ToList())),
                (UnitParameters.UnitsSetting, unitsSetting)
            };
        }

        private void OnPropertyGridDataChanged(PropertyGrid.Events.DataChangedArgs obj)
        {
            Picture = _cssPresentationService.GetPicture(_cssModel);
        }

        /// <summary>
        /// Returns null when the library refuses to open the dialog or no value is picked;
        /// otherwise it returns a new value that keeps the original DialogInputs and carries the
        /// selected Value.
        /// </summary>
        public ShapeControlValue? OpenCssShapeDialog(ShapeControlValue shape)
        {
            ShapeControlValue? result = default;

            if (!_cssDialogShapesLibrary.CanOpenShapeDialog)
            {
                ideaLogger.LogDebug($"Cann't open dialog CanOpenShapeDialog is set {_cssDialogShapesLibrary.CanOpenShapeDialog} ");
                return result;
            }

            // ShowDialog blocks until the dialog closes, so the selection callback has already run
            // and set result before the return below.
            new Views.CssShapeDialogView(
                new CssShapeDialogViewModel(
                    _cssDialogShapesLibrary, 
                    shape.Value,
                                selectedValueRef =>
                                {
                                    if (selectedValueRef != null)
                                    {
                                        result = new ShapeControlValue()
                                        {
                                            DialogInputs = shape.DialogInputs,
                                            Value = selectedValueRef
                                        };
                                    }
                                })).ShowDialog();

            return result;
        }

        private GeneralCssWsData? OpenGcssDialog(GeneralCssWsData wsData)
        {
            GeneralCssWsData? result = default;

            // result is set only if OpenSteel invokes the callback before it returns; otherwise
            // null goes back to the grid.
            _gcssDialogService.OpenSteel(wsData, (data) => result = data);

            return result;
        }
        #region Commands

        [RelayCommand]
        private void Ok()
        {
            // Passes true, while Cancel passes false, so the host can tell an accepted edit from a
            // dismissed one.
            CloseDialog?.Invoke(true);
        }

        [RelayCommand]
        private void Cancel()
        {
            CloseDialog?.Invoke(false);
        }
        #endregion

    }
}
