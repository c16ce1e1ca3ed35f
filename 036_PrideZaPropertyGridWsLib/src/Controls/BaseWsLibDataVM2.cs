using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.Common.UndoRedo;
using SyneLin.WsBase;
using SyneLin.WsLib;
using SyneLin.WsLib.PlugIn;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;

using Prism.Unity;
using Unity;

namespace PrideZa.PropertyGrid.WsLib.Controls;

/// <summary>
/// Base class lib ViewModels for property grid using <see cref="IDalLibModel" />
/// </summary>
public class BaseWsLibDataVM2<T, VM> : DiViewModel<WsLibDataWr<T>> where T : WsLibData, new() where VM : WsLibDataLibItemVM
{
    /// <summary>
    /// The structure manipulator interface is provided by DI
    /// </summary>
    /// <returns></returns>
    public virtual IDalLibModel DalLib { get; set; }

    /// <summary>
    /// Created on first LibItem access, and disposed and cleared by AfterDelete or CloseLibItem.
    /// </summary>
    protected VM? myLibVM = null;

    /// <summary>
    /// Gets or sets the recorder transaction setup
    /// </summary>
    public string RecorderTransectionID
    {
        get
        {
            return recorderID_T;
        }

        set
        {
            // If no recorder is registered, the ID is not stored and recording is skipped
            // entirely.
            if (Container.IsRegistered<IWrDataRecorder>())
            {
                recorderID_T = value;
                myRecorder = Container.Resolve<IWrDataRecorder>();
            }
        }
    }
    /// <summary>
    /// Gets or sets the record correct list.
    /// If the value is <see langword="null"/> then all data is published right away.
    /// </summary>
    public List<Tuple<string, int>>? RecorderCorrectList { get; set; }

    /// <summary>
    /// Set by GoRefresh so that data echoed back by RewriteData is not written into Wrapper and
    /// committed again.
    /// </summary>
    private bool _refreshingItFromGridItselfFlag;

    private IWrDataRecorder? myRecorder;

    string? recorderID_T;


    /// <summary>
    /// Constructs the view model and injects the view
    /// </summary>
    /// <param name="container">container</param>
    [InjectionConstructor]
    public BaseWsLibDataVM2(IUnityContainer container)
        : base(container)
    {
        RecorderCorrectList = null;
    }

    /// <summary>
    /// Releases the resources associated with this object
    /// </summary>
    public override void AfterDelete()
    {
        if (myLibVM != null)
        {
            myLibVM.Dispose();
            myLibVM = null;
        }
    }

    private void InitializeLibItem()
    {
        if (myLibVM == null)
        {
            IPropertyGridCreator creator = Container.Resolve<IPropertyGridCreator>();
            IPGNumberStepsService stepsService = Container.Resolve<IPGNumberStepsService>();

            // VM must have a public constructor taking these six arguments in this order. The
            // validator is always passed as null.
            var libItem = (VM)Activator.CreateInstance(typeof(VM), DalLib,
                                                                             Wrapper.TypeId, Wrapper.Unit,
                                                                             creator, stepsService, (ILibItemsPropertyValidator?)null)!;
            LibItem_BeforeInitialization(libItem);

            // The change callback is set before Initialize, so changes raised during
            // initialization reach OnResult.
            libItem.SetCallbackChangedData(OnResult);
            libItem.Initialize(
                isValid =>
                {
                    // An empty wrapper takes the item's initial data and commits it, so a new item
                    // starts with its defaults stored.
                    if (Wrapper.IsEmpty)
                    {
                        Wrapper.LibData = libItem.ActualData;
                        CommitData();
                    }

                    // myLibVM is assigned only here, so LibItem returns null until Initialize has
                    // called back.
                    myLibVM = libItem;
                }, Wrapper.LibData);
        }
    }

    /// <summary>
    /// Called myLibVM = new VM_ instance, before Initialzize.<br />
    /// The method is usable for POCO mode, with predefined LibItemVM, before provider 
    /// opens LibItem by data.
    /// </summary>
    /// <param name="libItem"></param>
    protected virtual void LibItem_BeforeInitialization(VM libItem)
    {
    }
    /// <inheritdoc />
    public void CloseLibItem()
    {
        if (myLibVM != null)
        {
            myLibVM.Dispose();
            myLibVM = null;
        }
    }

    /// <summary>
    /// Gets the lib item
    /// </summary>
    public VM LibItem
    {
        get
        {
            // Called at first time, from some conctrls script : grid.itemSource = grid_edit_ctrl.dataWrapper.LibItem;
            InitializeLibItem();

            return myLibVM!;
        }
    }

    private void OnResult(LibItemData d)
    {
        // The flag is read and reset on every result, so only the first result after GoRefresh is
        // skipped.
        bool cached = _refreshingItFromGridItselfFlag;
        _refreshingItFromGridItselfFlag = false;

        if (!cached)
        {

            Wrapper.LibData = d;

            // With a correct list and a recorder, the data is committed inside the recorder's
            // correction callback and then saved. Otherwise it is committed directly.
            if (RecorderCorrectList != null && myRecorder != null)
            {
                if (myRecorder != null)
                {
                    myRecorder.Open(recorderID_T);
                }
                myRecorder.CorrectData(recorderID_T, RecorderCorrectList, (bool b) =>
                {
                    CommitData();
                    if (myRecorder != null)
                    {
                        myRecorder.Save();
                    }
                });
            }
            else
            {
                CommitData();
            }
        }
    }

    private void CommitData()
    {
        var xc = Container?.TryResolve<IUrService>() as ITransactionalUrService;
        // When a transactional undo/redo service is registered, everything below becomes one undo
        // step. Without one, transID stays null and no commit is made.
        var transID = xc?.BeginTransaction("Change data of the " + typeof(T).Name + ", " + typeof(VM).Name);
        bool setRecorderData = false;
        // If the recorder is already open, the caller that opened it also saves it. Otherwise
        // CommitData opens and saves the recorder around CanUpdate itself.
        if (myRecorder != null)
        {
            if (myRecorder.IsOpened)
            {
                setRecorderData = true;
            }
            if (setRecorderData == false)
            {
                myRecorder.Open(recorderID_T);
            }
        }

        Wrapper.CanUpdate();
        if (myRecorder != null && setRecorderData == false)
        {
            myRecorder.Save();
        }
        OnPropertyGridChanged();
        // transID is non-null whenever xc is non-null, because both come from the same service.
        xc?.CommitTransaction(transID!.Value);
    }


    /// <summary>
    /// Called on CommitData after <see cref="DiWrapper{T}.CanUpdate"/>. This method, allows expand behavior in other applications.
    /// </summary>
    protected virtual void OnPropertyGridChanged() { }

    /// <summary>
    /// Allows to reload control data
    /// </summary>
    public void GoRefresh()
    {
        if (myLibVM == null)
        {
            return;
        }

        _refreshingItFromGridItselfFlag = true;
        // The flag must be set before RewriteData, because its change callback reaches OnResult
        // synchronously or later.
        myLibVM.RewriteData(Wrapper.LibData, null);
    }
}
