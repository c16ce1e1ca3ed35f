/*
 * Builds a WPF property grid by reflecting over a Description object whose public fields hold
 * PropertyItem rows. Each row is linked to its parent and to this grid, and rows that report
 * CanAdd are kept in SubContent. Changes to DataModel, Description or ConnectionModel run Init,
 * whether they come through the CLR setters or through dependency-property callbacks. Init either
 * rebuilds every row or, in editing mode when a same-typed model with the same Id comes back, only
 * refreshes the existing rows. Only expander and label rows become top-level items. Row changes
 * surface through DataChanged and DataChangedArgs, and FindConverter builds copy delegates between
 * connection and data models.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Behaviour;
using PropertyGrid.Convertors;
using PropertyGrid.Interfaces;
using PropertyGrid.Models.PropertyItemModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace PropertyGrid.Models;

public class UIPropertyGrid : ItemsControl, IItem, INotifyPropertyChanged, IDisposable
{
    /// <summary>
    /// Changing this value runs Init through StaticInit; unlike DataModel and Description, it sets
    /// no change flag.
    /// </summary>
    public static readonly DependencyProperty ConnectionModelProperty;

    public static readonly DependencyProperty DataChangedArgsProperty;

    public static readonly DependencyProperty DataChangedProperty;

    public static readonly DependencyProperty DataModelProperty;

    public static readonly DependencyProperty DescriptionProperty;

    public static readonly DependencyProperty DragIncrementProperty;

    public static readonly DependencyProperty EditingModeProperty;

    /// <summary>
    /// Its callback pushes the new value to the rows in SubContent.
    /// </summary>
    public static readonly DependencyProperty IsReadOnlyProperty;

    /// <summary>
    /// These flags belong to each grid instance, so a change on one grid is not visible to the
    /// others.
    /// </summary>
    private bool dataModelChanged;

    /// <summary>
    /// Set whenever Description is replaced. Init clears both flags once it has rebuilt rows for a
    /// non-null pair or taken the same-Id shortcut, and it only considers that shortcut while one
    /// of the flags is set.
    /// </summary>
    private bool descriptionChanged;

    /// <summary>
    /// The change callbacks registered here are what make XAML bindings, which bypass the CLR
    /// setters, rebuild the grid.
    /// </summary>
    static UIPropertyGrid()
    {
        ConnectionModelProperty = DependencyProperty.Register(
            "ConnectionModel",
            typeof(object),
            typeof(UIPropertyGrid),
            new PropertyMetadata(StaticInit));
        DataModelProperty = DependencyProperty.Register(
            "DataModel",
            typeof(object),
            typeof(UIPropertyGrid),
            new PropertyMetadata(StaticInitData));
        DescriptionProperty = DependencyProperty.Register(
            "Description",
            typeof(object),
            typeof(UIPropertyGrid),
            new PropertyMetadata(StaticInitDesc));
        DragIncrementProperty = DependencyProperty.Register(
            "DragIncrement",
            typeof(double),
            typeof(UIPropertyGrid),
            new PropertyMetadata(10.0));
        IsReadOnlyProperty = DependencyProperty.Register(
            "IsReadOnly",
            typeof(bool),
            typeof(UIPropertyGrid),
            new PropertyMetadata(SetReadOnlyStatic));
        DataChangedProperty = DependencyProperty.Register(
            "DataChanged",
            typeof(bool),
            typeof(UIPropertyGrid),
            new PropertyMetadata(false));
        // The single EventArgs instance in this metadata is the default for every grid until a row
        // reports a change.
        DataChangedArgsProperty = DependencyProperty.Register(
            "DataChangedArgs",
            typeof(EventArgs),
            typeof(UIPropertyGrid),
            new PropertyMetadata(new EventArgs()));
        EditingModeProperty = DependencyProperty.Register(
            "EditingMode",
            typeof(bool),
            typeof(UIPropertyGrid),
            new PropertyMetadata(false));
        // Makes WPF look up the default style keyed by this type instead of the one for
        // ItemsControl.
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(UIPropertyGrid),
            new FrameworkPropertyMetadata(typeof(UIPropertyGrid)));
    }

    /// <summary>
    /// Each SetValue can fire its change callback, which runs Init with only the values set so far;
    /// the closing Init runs once all three are in place.
    /// </summary>
    public UIPropertyGrid(object dataModel, object connectionModel, object description)
    {
        SetValue(DataModelProperty, dataModel);
        SetValue(ConnectionModelProperty, connectionModel);
        SetValue(DescriptionProperty, description);
        Init();
    }

    public UIPropertyGrid()
    {
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
    }

    /// <summary>
    /// Holds the rows whose CanAdd is true, in the order Init visited them; read-only state and
    /// refresh requests go only to these.
    /// </summary>
    public List<IItem> SubContent { get; set; }

    /// <summary>
    /// Recreated empty on every full rebuild and set to null by Dispose.
    /// </summary>
    public Dictionary<IItem, bool> VisibleWhen { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    public event EventHandler DataChangedEvent;

    public object ConnectionModel
    {
        get => GetValue(ConnectionModelProperty);
        set
        {
            SetValue(ConnectionModelProperty, value);
            // SetValue already runs Init through StaticInit when the value changes; this call runs
            // it again, so Init also runs when the same value is assigned.
            Init();
        }
    }

    public object DataModel
    {
        get => GetValue(DataModelProperty);
        set
        {
            SetValue(DataModelProperty, value);
            // The flag is set after SetValue, whose callback may already have rebuilt and cleared
            // it, so the following Init sees the model as changed again.
            dataModelChanged = true;
            Init();
        }
    }

    /// <summary>
    /// The model last used for a full rebuild; Init compares its type and Id with the new DataModel
    /// to decide whether the rows can be kept.
    /// </summary>
    public object OldDataModel { get; set; }

    public object Description
    {
        get => GetValue(DescriptionProperty);
        set
        {
            SetValue(DescriptionProperty, value);
            descriptionChanged = true;
            Init();
        }
    }

    public double DragIncrement
    {
        get => (double)GetValue(DragIncrementProperty);
        set => SetValue(DragIncrementProperty, value);
    }

    public bool IsReadOnly
    {
        get => (bool)GetValue(IsReadOnlyProperty);
        set
        {
            SetValue(IsReadOnlyProperty, value);
            SetReadOnly(value);
        }
    }

    public bool DataChanged
    {
        get => (bool)GetValue(DataChangedProperty);
        set => SetValue(DataChangedProperty, value);
    }

    public EventArgs DataChangedArgs
    {
        get => (EventArgs)GetValue(DataChangedArgsProperty);
        set => SetValue(DataChangedArgsProperty, value);
    }

    public bool EditingMode
    {
        get => (bool)GetValue(EditingModeProperty);
        set => SetValue(EditingModeProperty, value);
    }

    private static void SetReadOnlyStatic(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is UIPropertyGrid grid)
        {
            grid.SetReadOnly((bool)e.NewValue);
        }
    }

    /// <summary>
    /// Returns early before any rebuild has set ItemsSource; otherwise it assigns the flag to every
    /// row in SubContent.
    /// </summary>
    private void SetReadOnly(bool value)
    {
        if (base.ItemsSource == null)
        {
            return;
        }

        foreach (IItem subContent in SubContent)
        {
            subContent.IsReadOnly = value;
        }
    }

    public void Init()
    {
        // The shortcut needs a previous model, a description and a current model that are all more
        // specific than a bare object, plus a pending change flag and EditingMode on.
        if (OldDataModel != null && OldDataModel.GetType().FullName != "System.Object" && Description != null
            && Description.GetType().FullName != "System.Object" && DataModel != null
            && DataModel.GetType().FullName != "System.Object"
            && (dataModelChanged || descriptionChanged) && EditingMode)
        {
            Type oldType = OldDataModel.GetType();
            Type newType = DataModel.GetType();
            PropertyInfo oldIdProperty = oldType.GetProperty("Id");
            PropertyInfo newIdProperty = newType.GetProperty("Id");
            // Both types are searched for a property named Id, and its value is unboxed to int.
            // Example: with editing on, an old model of type T with Id 5 and a new T with Id 5
            // keep the rows and only refresh them; Id 6 falls through to a full rebuild.
            int oldId = (int)oldIdProperty.GetValue(OldDataModel, null);
            int newId = (int)newIdProperty.GetValue(DataModel, null);
            if (oldType == newType && oldId == newId)
            {
                if (descriptionChanged || dataModelChanged)
                {
                    descriptionChanged = false;
                    dataModelChanged = false;
                }

                SetReadOnly(IsReadOnly);
                RefreshRequested();
                return;
            }
        }

        // Full rebuild: the known splitter cells and all row collections are discarded before the
        // new rows are created.
        SplitterOnGridCellBehaviour.ClearKnownCells();
        SubContent = new List<IItem>();
        base.ItemsSource = new ObservableCollection<PropertyItem>();
        VisibleWhen = new Dictionary<IItem, bool>();
        // With either input missing, the grid stays empty, and the change flags stay set so a
        // later Init still sees that a change happened.
        if (Description == null || DataModel == null)
        {
            RefreshRequested();
            return;
        }

        // Rows are rebuilt whenever both are present, and the flags are reset.
        descriptionChanged = false;
        dataModelChanged = false;
        // Recorded so that a later Init with a same-typed model and the same Id can take the
        // shortcut.
        OldDataModel = DataModel;

        IOrderedEnumerable<FieldInfo> orderedEnumerable;
        // Without BaseLastAttribute, fields declared in base classes come first; with it,
        // reflection's own field order is used. OrderBy is a stable sort with false before true,
        // so fields whose ReflectedType is IdeaExpanderItem or IdeaLabelItem move ahead while the
        // rest keep their relative order.
        if (Attribute.GetCustomAttribute(Description.GetType(), typeof(BaseLastAttribute)) == null)
        {
            orderedEnumerable = UIPropertyGrid.GetBasePropertiesFirst(Description.GetType()).OrderBy((FieldInfo x) =>
                x.ReflectedType != typeof(IdeaExpanderItem) && x.ReflectedType != typeof(IdeaLabelItem));
        }
        else
        {
            orderedEnumerable = Description.GetType().GetFields().OrderBy((FieldInfo x) =>
                x.ReflectedType != typeof(IdeaExpanderItem) && x.ReflectedType != typeof(IdeaLabelItem));
        }

        foreach (FieldInfo fieldOrProperty in orderedEnumerable.ToArray())
        {
            // Each public field must hold a PropertyItem: a null value throws with the field's
            // name, and a value of any other type fails the cast.
            PropertyItem propertyItem = (PropertyItem)fieldOrProperty.GetValue(Description);
            if (propertyItem == null)
            {
                throw new Exception("Není incializováno v Description: " + fieldOrProperty.Name);
            }

            // A ParentAttribute naming another field makes that field's item the parent; without
            // one, or when the name matches no field, the grid itself is the parent.
            FieldInfo parentBasedOnFieldInfo = GetParentBasedOnFieldInfo(fieldOrProperty, orderedEnumerable.ToArray());
            propertyItem.Init(parentBasedOnFieldInfo == null ? this : ((IItem)parentBasedOnFieldInfo.GetValue(Description)), fieldOrProperty);
            // Only rows reporting CanAdd receive read-only state and refresh requests, while
            // expander and label rows are shown at the top level whether or not they are in
            // SubContent.
            if (propertyItem.CanAdd)
            {
                SubContent.Add(propertyItem);
            }

            if (propertyItem is IdeaExpanderItem)
            {
                ((ObservableCollection<PropertyItem>)base.ItemsSource).Add(propertyItem);
            }

            if (propertyItem is IdeaLabelItem)
            {
                ((ObservableCollection<PropertyItem>)base.ItemsSource).Add(propertyItem);
            }

            // A change in any row sets DataChanged and DataChangedArgs on the grid through
            // It_DataChangedEvent.
            propertyItem.DataChangedEvent += It_DataChangedEvent;
        }

        // Read-only state is applied only after all rows exist; then every row is asked to
        // refresh.
        SetReadOnly(IsReadOnly);
        RefreshRequested();
    }

    /// <summary>
    /// Stores the latest row's event arguments and sets DataChanged; this class never sets it back
    /// to false.
    /// </summary>
    private void It_DataChangedEvent(object sender, EventArgs e)
    {
        DataChangedArgs = e;
        DataChanged = true;
    }

    public void OnPropertyChanged(string propertyName)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    ///     Refresh request from parent
    /// </summary>
    public void RefreshRequested()
    {
        foreach (IItem subContent in SubContent)
        {
            subContent.RefreshRequest();
        }
    }

    /// <summary>
    /// Orders the type's public fields by declaring class, from the root base down. Example: for C
    /// derived from B derived from A, orderList becomes object, A, B, C, so A's fields precede B's
    /// and B's precede C's.
    /// </summary>
    protected static FieldInfo[] GetBasePropertiesFirst(Type type)
    {
        if (type == null)
        {
            throw new ArgumentException("type is null");
        }

        List<Type> orderList = new List<Type>();
        Type currentType = type;
        do
        {
            orderList.Insert(0, currentType);
            currentType = currentType.BaseType;
        }
        while (currentType != null);

        return (from x in type.GetFields()
            orderby orderList.IndexOf(x.DeclaringType)
            select x).ToArray();
    }

    /// <summary>
    /// Runs Init on the grid whose property changed; WPF fires this only when the new value differs
    /// from the old one.
    /// </summary>
    private static void StaticInit(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is UIPropertyGrid grid)
        {
            grid.Init();
        }
    }

    /// <summary>
    /// Marks the data model as changed before Init runs, so Init considers the same-Id check.
    /// </summary>
    private static void StaticInitData(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is UIPropertyGrid grid)
        {
            grid.dataModelChanged = true;
        }

        StaticInit(d, e);
    }

    private static void StaticInitDesc(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is UIPropertyGrid grid)
        {
            grid.descriptionChanged = true;
        }

        StaticInit(d, e);
    }

    /// <summary>
    /// Wraps a strongly typed two-argument delegate as Action&lt;object, object&gt; that calls it
    /// through DynamicInvoke; a null delegate gives null.
    /// </summary>
    internal static Action<object, object> Convert(Delegate myActionT)
    {
        if (myActionT == null)
        {
            return null;
        }

        return delegate(object c, object d) { myActionT.DynamicInvoke(c, d); };
    }

    /// <summary>
    /// First looks for a public static KnownConvertors method whose two parameters are exactly
    /// conType and modelType. The first match becomes a delegate whose type is built from its
    /// parameter and return types, and Convert then wraps it.
    /// </summary>
    internal static Action<object, object> FindConverter(Type conType, Type modelType)
    {
        MethodInfo[] methods = typeof(KnownConvertors).GetMethods(BindingFlags.Static | BindingFlags.Public);
        foreach (MethodInfo methodInfo in methods)
        {
            ParameterInfo[] parameters = methodInfo.GetParameters();
            if (parameters.Length == 2 && parameters[0].ParameterType == conType &&
                parameters[1].ParameterType == modelType)
            {
                return Convert(methodInfo.CreateDelegate(System.Linq.Expressions.Expression.GetDelegateType(methodInfo.GetParameters()
                    .Select((ParameterInfo param) => param.ParameterType).Concat(new Type[1]
                    {
                        methodInfo.ReturnType
                    })
                    .ToArray())));
            }
        }

        // Fallback: every public instance property of the connection type must exist on the model
        // type with the same property type, or no converter is returned. Example: a connection
        // type with Name:string and E:double against a model with the same two gives a copier; a
        // model whose E is float gives null.
        PropertyInfo[] properties = conType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
        foreach (PropertyInfo propertyInfo in properties)
        {
            if (modelType.GetProperty(propertyInfo.Name, BindingFlags.Instance | BindingFlags.Public) == null
                || modelType.GetProperty(propertyInfo.Name, BindingFlags.Instance | BindingFlags.Public).PropertyType != propertyInfo.PropertyType)
            {
                return null;
            }
        }

        // The copier walks the model's public instance properties and sets each one from the
        // connection object's property of the same name.
        return delegate(object con, object mod)
        {
            PropertyInfo[] modelProperties = mod.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo modelProperty in modelProperties)
            {
                modelProperty.SetValue(mod,
                    con.GetType().GetProperty(modelProperty.Name, BindingFlags.Instance | BindingFlags.Public)
                        .GetValue(con),
                    null);
            }
        };
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public void RefreshRequest()
    {
    }

    /// <summary>
    /// SubContent is null until Init has run; then there are no items to dispose.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // ClearKnownCells is called on the behaviour type itself, so it is not tied to this
            // grid instance.
            SplitterOnGridCellBehaviour.ClearKnownCells();
            foreach (IItem subItem in SubContent ?? new List<IItem>())
            {
                subItem.Dispose();
            }

            SubContent = null;
            base.ItemsSource = null;
            VisibleWhen = null;
        }
    }

    /// <summary>
    /// Returns the field named by the ParentAttribute's ParentElement among the given fields; a
    /// missing attribute, a blank name or no match gives null.
    /// </summary>
    private static FieldInfo GetParentBasedOnFieldInfo(FieldInfo fi, FieldInfo[] by)
    {
        ParentAttribute parentAttribute = (ParentAttribute)Attribute.GetCustomAttribute(fi, typeof(ParentAttribute));
        if (parentAttribute == null)
        {
            return null;
        }

        if (string.IsNullOrWhiteSpace(parentAttribute.ParentElement))
        {
            return null;
        }

        foreach (FieldInfo fieldInfo in by)
        {
            if (fieldInfo.Name == parentAttribute.ParentElement)
            {
                return fieldInfo;
            }
        }

        return null;
    }

    /// <summary>
    /// The grid itself accepts any value and reports no error message.
    /// </summary>
    public bool Validate(object value, out string errMessage)
    {
        errMessage = null;
        return true;
    }

    /// <summary>
    /// Maps the IItem visibility onto the control's own Visibility.
    /// </summary>
    Visibility IItem.Visibility
    {
        get => base.Visibility;
        set => base.Visibility = value;
    }
}
