using GALVENO.SceneDrw2D;
using SyneLin.Common;
using SyneLin.Controls;
using SyneLin.Controls.PropertyGrid;
using SyneLin.OpenModel.UI;
using SyneLin.WsBase.WsLib.Client;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataAccess.MemDataAccess;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.WsLib.Dal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Base class for wslib item property grid.
	/// </summary>
	public abstract partial class WsLibItemBase : BindableBase, IDisposable, ILegacyPropertyItemCreator, IWsLibItemVM
	{
		/// <summary>
		/// Command ok
		/// </summary>
		public const string ActionOk = "OK";

		/// <summary>
		/// Command cancel
		/// </summary>
		public const string ActionCancel = "Cancel";

		/// <summary>
		/// Gets or sets the command
		/// </summary>
		public DelegateCommand<string> ActionCommand { get; private set; }

		/// <summary>
		/// Gets or sets the header
		/// </summary>
		public string Header
		{
			get
			{
				return this._header;
			}

			private set
			{
				this.SetProperty(value, ref this._header, nameof(this.Header));
			}
		}

		private string _header;

		/// <summary>
		/// Gets or sets the actual data
		/// </summary>
		public LibItemData ActualData
		{
			get
			{
				return this.myActualData;
			}

			set
			{
				this.SetActualData(value);
			}
		}

		private bool _disableOk;

		/// <summary>
		/// Gets or sets the picture size
		/// </summary>
		public Size PictureSize
		{
			get
			{
				return this._pictureSize;
			}

			set
			{
				this.SetProperty(value, ref this._pictureSize, nameof(this.PictureSize));
			}
		}

		/// <summary>
		/// Gets or sets the picture
		/// </summary>
		public Scene2D Picture
		{
			get
			{
				return this._picture;
			}

			set
			{
				this.SetProperty(value, ref this._picture, nameof(this.Picture));
			}
		}

		private Size _pictureSize;
		private Scene2D _picture;

		/// <summary>
		/// Gets or sets help picture
		/// </summary>
		public BitmapImage PictureHelp
		{
			get
			{
				return this._pictureHelp;
			}

			set
			{
				this.SetProperty(value, ref this._pictureHelp, nameof(this.PictureHelp));
			}
		}

		/// <summary>
		/// Gets or sets the info report {Uri}
		/// </summary>
		public Uri InfoReport
		{
			get
			{
				return this._infoReport;
			}

			set
			{
				this.SetProperty(value, ref this._infoReport, nameof(this.InfoReport));
			}
		}

		private Uri _infoReport;
		private BitmapImage _pictureHelp;


		/// <summary>
		/// Gets or sets defined width of propertyGrid column
		/// </summary>
		public int PropertyGridWidth
		{
			get
			{
				return this._propertyGridWidth;
			}

			set
			{
				this.SetProperty(value, ref this._propertyGridWidth, nameof(this.PropertyGridWidth));
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to show the picture
		/// </summary>
		public bool IsDrawing
		{
			get
			{
				return this._isPictureShown;
			}

			set
			{
				this.SetProperty(value, ref this._isPictureShown, nameof(this.IsDrawing));
				// Only turning drawing on triggers a redraw. Turning it off keeps the last
				// picture.
				if (value)
				{
					this.RefreshPicture();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether we wanna to show the help picture
		/// </summary>
		public bool IsHelpPicture
		{
			get
			{
				return this._isHelpPictureShown;
			}

			set
			{
				this.SetProperty(value, ref this._isHelpPictureShown, nameof(this.IsHelpPicture));
			}
		}

		[Obsolete("No longer used")]
		public int PropertyGridLabelWidth { get; set; }

		private bool _isPictureShown = true;
		private int _propertyGridWidth = 250;
		private bool _isHelpPictureShown;
		private bool _disposed;

		/// <summary>
		/// Writes the backing field directly, so no PropertyChanged is raised.
		/// </summary>
		protected bool myIsHelpPicture
		{
			get
			{
				return this._isHelpPictureShown;
			}

			set
			{
				this._isHelpPictureShown = value;
			}
		}

		/// <summary>
		/// Writes the backing field directly: no PropertyChanged and no picture refresh, unlike
		/// IsDrawing.
		/// </summary>
		protected bool myIsDrawing
		{
			get
			{
				return this._isPictureShown;
			}

			set
			{
				this._isPictureShown = value;
			}
		}

		/// <summary>
		/// Units
		/// </summary>
		public IDictionary<int, IUnitData> Units { get; }

		protected IDictionary<int, IUnitData> myUnits => Units;

		/// <summary>
		/// Item ID
		/// </summary>
		public Guid ItemID { get; private set; } = Guid.Empty;

		/// <summary>
		/// Actual data
		/// </summary>
		protected LibItemData myActualData { get; private set; }

		protected bool? bDisableOK
		{
			get
			{
				return _disableOk;
			}

			set
			{
				// Null counts as false and re-enables OK. Raising CanExecuteChanged makes bound
				// buttons query CanActionOK again.
				this._disableOk = value.GetValueOrDefault();
				ActionCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Gets the controller of property grid
		/// </summary>
		public IPropertyGridController Controller => _pg.Controller;

		/// <summary>
		/// Property grid
		/// </summary>
		protected readonly IPropertyGrid _pg;

		private readonly byte[] _initData;

		protected readonly IPropertyGridCreator _pgCreator;

		protected readonly IPGNumberStepsService _numberStepsService;

		protected readonly DelegateDispatcherCommandHandler _pgDelegateCommandHandler;

		private readonly IDalWsLib _dal;

		/// <summary>
		/// Constructor
		/// </summary>
		protected WsLibItemBase(
			IDalWsLib dal,
			IPropertyGridCreator pgCreator,
			Guid guid,
			IDictionary<int, IUnitData> units,
			IPGNumberStepsService numberStepsService
			) : this(
				dal,
				pgCreator,
				DataSerializer<GuidParam>.WriteBIN(
					new GuidParam
					{
						Value = guid
					}),
				units,
				numberStepsService)
		{ }

		/// <summary>
		/// Constructor
		/// </summary>
		protected WsLibItemBase(
			IDalWsLib dal,
			IPropertyGridCreator pgCreator,
			byte[] initData,
			IDictionary<int, IUnitData> units,
			IPGNumberStepsService numberStepsService)
		{
			if (dal == null)
			{
				throw new ArgumentNullException(nameof(dal));
			}

			if (pgCreator is null)
			{
				throw new ArgumentNullException(nameof(pgCreator));
			}

			if (units is null)
			{
				throw new ArgumentNullException(nameof(units));
			}

			this._dal = dal;
			this._initData = initData;
			this.Units = units;
			// The command must exist before anything assigns bDisableOK, because that setter
			// raises CanExecuteChanged on it.
			this.ActionCommand = new DelegateCommand<string>(this.Action, this.CanAction);

			this._pgCreator = pgCreator;
			this._numberStepsService = numberStepsService;

			this._pg = pgCreator.Create();
			// This mutator applies only while the grid holds LibItemWrapper objects. Its
			// parameters come from the overridable GetParametersForRegistration.
			_pg.RegisterPropertyMutator(new DelegateMutator(this.GetParametersForRegistration, c => c.GetObjects<LibItemWrapper>().Any()));
			this._pgDelegateCommandHandler = new DelegateDispatcherCommandHandler();

			LibItemDataAccess dataAccess = new LibItemDataAccess(dal, this.LibItemDefineConverter);
			LibItemDataValidate val = new LibItemDataValidate(dal, _pg);

			_pg.RegisterDataAccess(dataAccess);
			// The same data access object serves both metainfo roles. The casts pick the matching
			// registration overload.
			_pg.RegisterMetainfoSource((IPropertyMetainfoSource)dataAccess);
			_pg.RegisterMetainfoSource((IGroupMetainfoSource)dataAccess);

			_pg.RegisterDataTypeConverter(new LibItemDataTypeConverter());
			// plateThicknessStepsService is virtual and is read here, in the base constructor. An
			// override runs before the derived constructor body, so it must not rely on state that
			// body sets.
			_pg.RegisterPresenterBuilder(new LibItemPresenterBuilder(this, this.plateThicknessStepsService));
			_pg.RegisterPropertyMutator(val);
			_pg.RegisterPropertyValidator(val);
			_pg.RegisterCommandHandler(_pgDelegateCommandHandler);

			// Handlers are attached only after every source, mutator and validator is registered.
			_pg.DataChanged += this.OnDataChanged;
			_pg.InstanceChanged += this.OnInstanceChanged;
			_pg.ValidationFailed += this.OnValidationFailed;

			// This uses the constructing thread's dispatcher if that thread has one, otherwise the
			// application's. All picture and report work is marshalled through it.
			_dispatcher = GetDispatcher();
		}

		protected virtual IEnumerable<(IParameter, object)> GetParametersForRegistration()
		{
			return Array.Empty<(IParameter, object)>();
		}

		private void OnValidationFailed(ValidationFailedArgs obj)
		{
			// All error messages are joined one per line. The stored callback gets false once the
			// dialog is closed.
			MessageDialog.Error(string.Join("\n", obj.GetAllErrors().Select(error => error.Message)), () => this._callback.Invoke(false));
		}

		private void OnInstanceChanged(InstanceChangedArgs obj)
		{
			// Only LibItemWrapper instances update the current data. Other instance types are
			// ignored.
			if (obj.New is LibItemWrapper libItemWrapper)
			{
				myActualData = libItemWrapper.Data;
			}
		}

		#region IDisposable Support

		/// <summary>
		/// Destructor
		/// </summary>
		~WsLibItemBase()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Dispose the objects
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose the objects
		/// </summary>
		/// <param name="disposing">If true, dispose managed and unmanaged objects</param>
		protected virtual void Dispose(bool disposing)
		{
			if (this._disposed)
			{
				return;
			}

			if (disposing)
			{
				// The close result is ignored here and the data layer is disposed anyway. A
				// finalizer call only marks the object disposed.
				this._dal.CloseLibItem(this.ItemID, _ => { });
				this._dal.Dispose();
				this._callback = null;
			}

			this._disposed = true;
		}

		#endregion

		private void OnDataChanged(DataChangedArgs args)
		{
			var valid = true;
			// Only properties modified in this change are checked, and the loop stops at the first
			// invalid one. The result replaces the previous OK state.
			foreach (var property in args.ModifiedProperties)
			{
				if (!args.Context.Properties[property].Validation.IsValid)
				{
					valid = false;
					break;
				}
			}

			this.bDisableOK = !valid;
			this.OnChangedActualData(myActualData);
			this.RefreshPicture();
		}

		/// <summary>
		/// initialize
		/// </summary>
		/// <param name="callback">Is called after the validation error occured. If true is passed, the call was successful. Otherwise, validation errors exist.</param>
		public void Initialize(Action<bool> callback, LibItemData initData = null)
		{
			if (callback == null)
			{
				throw new ArgumentNullException("callback");
			}

			// A repeated call reports success without touching data, header or the stored
			// callback. Any initData passed then is ignored.
			if (this._define != null)
			{
				callback(true);
				return;
			}

			// If OpenLibItem does not call back before returning, no definition is captured,
			// ItemID stays empty and initialization fails.
			this._define = this.GetItemDefine();

			if(_define is null)
			{
				myLogger.LogError($"LibItemDefine is null, item id {ItemID}");
				callback(false);
				return;
			}

			// Supplied data is merged into the definition and then used as it was given. Without
			// it, the definition's own initial data is used.
			if (initData != null)
			{
				this._define.Synchronize(initData);
			}
			else
			{
				initData = this._define.InitData;
			}

			this.Header = this._define.Header;
			this._callback = callback;
			// initial = true is passed to validation and suppresses OnChangedActualData for this
			// first load.
			this.SetActualData(initData, true);
			callback(true);
		}

		/// <summary>
		/// Refresh property grid objcts
		/// </summary>
		public void Refresh()
		{
			_pg.SetObjects(new[] { new LibItemWrapper(ItemID, myActualData, null, _initData) });
		}

		/// <summary>
		///  Metoda prepise nova data definicia, nasledne "uplne" zmeni data
		/// </summary>
		/// <param name="newData"></param>
		/// <param name="calback"></param>
		public void RewriteData(LibItemData newData, Action<bool> calback = null)
		{
			// Requires Initialize to have stored a definition. The definition's data after merging
			// becomes the new actual data.
			this._define.Synchronize(newData);
			this.SetActualData(this._define.InitData);
			calback?.Invoke(true);
		}

		private LibItemDefine GetItemDefine()
		{
			LibItemDefine define = null;
			// ItemID is set inside the callback, so it is valid only after a callback that runs
			// during this call.
			this._dal.OpenLibItem(this._initData, x =>
			{
				define = x;
				ItemID = define.ItemId;
			});
			return define;
		}

		/// <summary>
		/// Called after the data bas been changed
		/// </summary>
		/// <param name="newData">The new actual data</param>
		public virtual void OnChangedActualData(LibItemData newData)
		{
		}

		/// <summary>
		/// Called before the data has been changed
		/// </summary>
		/// <param name="rec">LibItemData item</param>
		public virtual void BeforeChangedDataItem(DataRec rec)
		{
		}

		/// <summary>
		/// Action result
		/// </summary>
		/// <param name="arg"></param>
		private void Action(string arg)
		{
			// Arguments other than OK and Cancel are ignored.
			switch (arg)
			{
				case ActionOk:
					{
						this.OnOK();
						break;
					}
				case ActionCancel:
					{
						this.OnCancel();
						break;
					}
			}
		}

		/// <summary>
		/// On Cancel
		/// </summary>
		public virtual void OnCancel()
		{
		}

		/// <summary>
		/// On OK
		/// </summary>
		public virtual void OnOK()
		{
		}

		/// <summary>
		/// Can execute action
		/// </summary>
		/// <param name="arg">Команда для выполнения</param>
		/// <returns>True если команда может быть выполнена, иначе false</returns>
		private bool CanAction(string arg)
		{
			switch (arg)
			{
				case ActionOk:
					return this.CanActionOK();
			}

			// Every action except OK can always run.
			return true;
		}

		/// <summary>
		/// Can execute ok action
		/// </summary>
		/// <returns>True если ок может быть выполнен</returns>
		public virtual bool CanActionOK()
		{
			return !this._disableOk;
		}

		/// <summary>
		/// Close dll
		/// </summary>
		/// <param name="callback">Action called when the property is closed</param>
		public void Close(Action callback)
		{
			this._dal.CloseLibItem(this.ItemID, x =>
			{
				// The data layer is disposed only when closing reports false. The caller's
				// callback runs in either case.
				if (!x)
				{
					this._dal.Dispose();
				}

				callback?.Invoke();
			});
		}

		/// <summary>
		/// IsEmptyAnyPropery
		/// </summary>
		/// <returns></returns>
		protected bool IsEmptyAnyProperty()
		{
			// Null data counts as having no empty property. Otherwise the first empty record
			// returns true.
			if (this.myActualData != null)
			{
				foreach (var rec in this.myActualData.Data)
				{
					if (rec.Value.Empty)
					{
						return true;
					}
				}
			}

			return false;
		}

		#region ILegacyPropertyItemCreator

		/// <summary>
		/// Создать IPropertyItem для объекта не имеющего класса, но имеющего FEName
		/// </summary>
		/// <param name="item"></param>
		/// <param name="data"></param>
		/// <param name="filter"></param>
		/// <param name="action"></param>
		/// <returns></returns>
		public IPropertyGridItem CreatePropertyItem(
			DefineRec item,
			DataRec data,
			DataRec filter,
			Action<DataRec> action)
		{
			return this.CreateUnknownObject(item, data, string.Empty, filter, this.Units, action);
		}

		#endregion

		protected virtual ILibItemDefineConverter LibItemDefineConverter
		{
			// A new converter is built on each read from the current Units.
			get => new LibItemDefineConverter(this.Units);
		}

		protected IPropertyGridCreator PGCreator => _pgCreator;

		protected virtual IUnitBasedPGNumberStepsProvider<PlateMprlData> plateThicknessStepsService { get; }

		/// <summary>
		/// Picture handling
		/// </summary>
		private readonly Dispatcher _dispatcher;

		/// <summary>
		/// Set action data
		/// </summary>
		/// <param name="value">Data</param>
		private void SetActualData(LibItemData value, bool initial = false)
		{
			// The result is used right after this call, so it is applied only if Validate calls
			// back before returning. A null result, or one without ResData, keeps the passed
			// value.
			this._dal.Validate(
				this.ItemID,
				initial,
				value,
				ret =>
				{
					if (ret == null)
					{
						return;
					}

					if (ret.ResData != null)
					{
						value = ret.ResData;
					}
				});

			myActualData = value;
			this._pg.SetObjects(new[] { new LibItemWrapper(ItemID, value, null, _initData) });
			if (!initial)
			{
				this.OnChangedActualData(myActualData);
			}

			this.RefreshPicture();
		}

		#region Picture

		/// <summary>
		/// Refresh picture
		/// </summary>
		private void RefreshPicture()
		{
			// No picture is requested before any data exists.
			if (this.myActualData != null)
			{
				// Runs synchronously on the dispatcher. Exceptions are logged as warnings and do
				// not reach the caller.
				UiInvoke(this.GoGetPicture);
			}
		}

		/// <summary>
		/// Refresh report
		/// </summary>
		private async void RefreshReport()
		{
			await UiInvokeAsync(async () =>
			{
				// ConfigureAwait(true) resumes on the dispatcher, so the bound property is set on
				// the UI thread.
				this.InfoReport = await this._dal.CreateInfoReportUriAsync<StringParam>(this.ItemID, new StringParam()).ConfigureAwait(true);
			});
		}

		/// <summary>
		/// Refreh view report
		/// </summary>
		public void LoadInfoReport()
		{
			// The old report is cleared first so the view does not show it while the new one
			// loads.
			this.InfoReport = null;
			this.RefreshReport();
		}

		/// <summary>
		/// Load render pictures
		/// </summary>
		protected virtual void GoGetPicture()
		{
			// A hidden picture means nothing is requested from the data layer.
			if (this._isPictureShown)
			{
				this._dal.GetScene2D(this.ItemID, myActualData, x => this.OnPictureChanged(x));
			}
		}

		protected void OnPictureChanged(Scene2D scene)
		{
			// A null scene keeps the previous picture.
			if (scene != null)
			{
				this.Picture = scene;
			}
		}

		#endregion

		#region Help method

		/// <summary>
		/// Sets a value for property
		/// </summary>
		/// <typeparam name="T">type of value</typeparam>
		/// <param name="value">The value</param>
		/// <param name="property">The property to be set</param>
		/// <param name="propertyName">The name of the property</param>
		protected void SetProperty<T>(T value, ref T property, [CallerMemberName] string propertyName = "")
		{
			// Equal values under the default comparer raise no notification.
			if (!EqualityComparer<T>.Default.Equals(value, property))
			{
				property = value;
				RaisePropertyChanged(propertyName);
			}
		}

		private void UiInvoke(Action func)
		{
			_dispatcher.Invoke(() =>
			{
				try
				{
					func();
				}
				catch (Exception ex)
				{
					myLogger.LogWarning("UI invoke failed", ex);
				}
			});
		}

		private async Task UiInvokeAsync(Func<Task> funcAsync)
		{
			await _dispatcher.InvokeAsync(async () =>
			{
				try
				{
					await funcAsync();
				}
				catch (Exception ex)
				{
					myLogger.LogWarning("UI invoke failed", ex);
				}
			});
		}

		private static Dispatcher GetDispatcher()
		{
			var currentDispatcher = Dispatcher.FromThread(Thread.CurrentThread);
			return currentDispatcher ?? Application.Current.Dispatcher;
		}

		#endregion
		/// <summary>Logger</summary>
		private static readonly IIdeaLogger myLogger = IdeaDiagnostics.GetLogger("pg.wslib.wslibitembase");

		/// <summary>Definition od data</summary>
		private LibItemDefine _define;

		/// <summary>Callback method after changed any data</summary>
		private Action<bool> _callback;
	}
}
