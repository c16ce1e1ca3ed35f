/*
 * Builds and wires up a property grid that edits a list of objects instead of a single item. The
 * constructor checks its dependencies, creates the grid, registers data access, metadata,
 * conversion, presentation and validation on it, and then subscribes to its events. Edits made in
 * the grid reach OnChangedActualData with the grid's current objects. SetActualData does nothing
 * here, so assigning ActualData has an effect only through a subclass override.
 */
using SyneLin.Common;
using SyneLin.Controls;
using SyneLin.Controls.PropertyGrid;
using SyneLin.OpenModel.UI;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataAccess.MemDataAccess;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.WsLib.Controls;
using PrideZa.PropertyGrid.WsLib.Dal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace PrideZa.PropertyGrid.WsLib.Controls;

/// <summary>
/// Base class for wslib item property grid.
/// </summary>
public class WsLibItemCollectionVM
{
	protected readonly IPropertyGrid _pg;
	protected readonly IDalWsLib _dal;
	protected IList<object> myActualData;
	protected IDictionary<int, IUnitData> myUnits;

    public WsLibItemCollectionVM(
        IDalWsLib dal,
        IPropertyGridCreator pgCreator,
        IDictionary<int, IUnitData> units,
        ILegacyPropertyItemCreator legacyPropItemCreator,
        IUnitBasedPGNumberStepsProvider<PlateMprlData> plateThicknessStepsService)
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

        myUnits = units;

        this._dal = dal;

        this._pg = pgCreator.Create();
        // The mutator applies only when the grid context holds at least one LibItemWrapper. Its
        // parameters come from GetParametersForRegistration, which returns an empty list unless
        // overridden.
        _pg.RegisterPropertyMutator(new DelegateMutator(this.GetParametersForRegistration, c => c.GetObjects<LibItemWrapper>().Any()));

        // LibItemDefineConverter is virtual and is read here inside the constructor, so an
        // override runs before the derived class's constructor body has set its fields.
        LibItemDataAccess dataAccess = new LibItemDataAccess(dal, this.LibItemDefineConverter);
        LibItemDataValidate val = new LibItemDataValidate(dal, _pg);

        _pg.RegisterDataAccess(dataAccess);
        // The same data access object serves as both the property and the group metadata source,
        // and each cast selects the matching registration.
        _pg.RegisterMetainfoSource((IPropertyMetainfoSource)dataAccess);
        _pg.RegisterMetainfoSource((IGroupMetainfoSource)dataAccess);

        _pg.RegisterDataTypeConverter(new LibItemDataTypeConverter());
        // The presenter builder uses the supplied legacy creator for records that have no class of
        // their own.
        _pg.RegisterPresenterBuilder(new LibItemPresenterBuilder(legacyPropItemCreator, plateThicknessStepsService));
        _pg.RegisterPropertyMutator(val);
        _pg.RegisterPropertyValidator(val);

        _pg.DataChanged += this.OnDataChanged;
        _pg.InstanceChanged += this.OnInstanceChanged;
        _pg.ValidationFailed += this.OnValidationFailed;
    }

    /// <summary>
    /// Gets or sets the actual data
    /// </summary>
    public IList<object> ActualData
    {
        get
        {
            return this.myActualData;
        }

        set
        {
            // A value set through the property is always passed as not initial.
            this.SetActualData(value, false);
        }
    }

    /// <summary>
    /// Gets the controller of property grid
    /// </summary>
    public IPropertyGridController Controller => _pg.Controller;

    public virtual void OnChangedActualData(IReadOnlyList<object> newData)
    {

    }

    protected virtual ILibItemDefineConverter LibItemDefineConverter
    {
        // Each read creates a new converter that is built from the current units.
        get => new LibItemDefineConverter(myUnits);
    }

    protected virtual IEnumerable<(IParameter, object)> GetParametersForRegistration()
    {
        return new List<(IParameter, object)>();
    }

    private void OnDataChanged(DataChangedArgs args)
    {
        // The grid context's current objects are passed, not myActualData.
        this.OnChangedActualData(args.Context.Objects);
    }

    private void OnInstanceChanged(InstanceChangedArgs obj)
    {
    }

    private void OnValidationFailed(ValidationFailedArgs obj)
    {
        // All error messages are joined one per line, and closing the dialog triggers nothing.
        MessageDialog.Error(string.Join("\n", obj.GetAllErrors().Select(error => error.Message)), () => { });
    }

    private static Dispatcher GetDispatcher()
    {
        // Uses the calling thread's dispatcher if that thread has one, and the application's
        // dispatcher otherwise.
        var currentDispatcher = Dispatcher.FromThread(Thread.CurrentThread);
        return currentDispatcher ?? Application.Current.Dispatcher;
    }

    /// <summary>
    /// Set action data
    /// </summary>
    /// <param name="value">Data</param>
    protected virtual void SetActualData(IList<object> value, bool initial = false)
    {
    }
}
