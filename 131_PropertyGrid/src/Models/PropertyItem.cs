/*
 * Base for every row of the property grid: it binds one shown value to a property found by
 * reflection in the data model, the grid's Description or a connection model, then converts,
 * validates and writes it back. Init attaches an item to its parent, copies the models from the
 * top-most UIPropertyGrid, reads the field's attributes to resolve property paths, visibility,
 * validators and read-only state, and then picks a unit converter. After that the view reads and
 * writes InternalValue. GotFocusCommand and LostFocusCommand toggle FocusChanged, which switches
 * display formatting and decides whether a write raises DataChangedEvent. Children sit in
 * ItemSource and take on their parent's read-only state, and checkbox items use VisibleWhen maps
 * to switch the visibility of other items.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Interfaces;
using PropertyGrid.Validators;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using PrideZa.Mvvm.Command;
using SyneLin.MprlModel.Material;
using System.Windows.Documents;

namespace PropertyGrid.Models
{
    public abstract class PropertyItem : DependencyObject, IItem, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Property resolved from the InGeneratedModel path in the connection model. InternalValue
        /// only reads it; the setter never writes to it.
        /// </summary>
        [NonSerialized]
        private PropertyInfo findInConnectionModel;
        /// <summary>
        /// Property resolved from the InDataModel or InDescription path. InternalValue reads it
        /// after the connection-model property, so its value wins when both exist, and it is the
        /// only property the setter writes.
        /// </summary>
        [NonSerialized]
        private PropertyInfo findInModel;
        /// <summary>
        /// Object that owns findInConnectionModel. It is kept apart from Context because Context
        /// may point at the data-model owner instead.
        /// </summary>
        [NonSerialized]
        private object findInConnectionContext;

        /// <summary>
        /// Validation attributes of the bound field. IntializeBasedOnAttributes sets this to an
        /// empty array when there are none, so the later loops can iterate it; it stays null until
        /// that method runs.
        /// </summary>
        ValidateAttribute[] validators;

        /// <summary>
        /// True only when the field has ValidateAttribute and no CalculatedPropertyAttribute.
        /// Besides turning on validation in the InternalValue setter, it controls editability:
        /// while it is false, IsReadOnly reports true.
        /// </summary>
        bool willValidate = false;

        #region Validation
        /// <summary>
        /// The InternalValue setter clears this when a converted value fails Validate. While it is
        /// false, the getter returns the rejected raw input instead of reading the model again.
        /// </summary>
        public static readonly DependencyProperty IsValidProperty = DependencyProperty.Register(
            nameof(IsValid), typeof(bool), typeof(PropertyItem), new PropertyMetadata(true));

        public static readonly DependencyProperty ValidationMessageProperty = DependencyProperty.Register(
            nameof(ValidationMessage), typeof(string), typeof(PropertyItem), new PropertyMetadata(""));

        public bool IsValid
        {
            get { return (bool)GetValue(IsValidProperty); }
            set { SetValue(IsValidProperty, value); }
        }

        public string ValidationMessage
        {
            get { return (string)GetValue(ValidationMessageProperty); }
            set { SetValue(ValidationMessageProperty, value); }
        }

        #endregion

        #region Readonly IsReadOnly


        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            nameof(IsReadOnly), typeof(bool), typeof(PropertyItem), new PropertyMetadata(false));

        public bool IsReadOnly
        {
            get
            {
                // An item without validators always reports itself read-only, whatever value was
                // stored.
                if (!willValidate)
                {
                    return true;
                }
                else
                    return (bool)GetValue(IsReadOnlyProperty);
            }
            set
            {
                // Without validators the stored flag is forced to true, except for the four item
                // types listed, which keep the requested value. With validators the value is
                // stored as given. In every branch the same value is passed down to all children
                // through SetReadOnly.
                if (!willValidate)
                {
                    if (GetType() != typeof(PropertyGrid.Models.PropertyItemModels.IdeaExpanderItem)
                   && GetType() != typeof(PropertyGrid.Models.PropertyItemModels.IdeaLabelItem)
                   && GetType() != typeof(Models.PropertyItemModels.IdeaComboItem)
                   && GetType() != typeof(PropertyItemModels.IdeaMaterialStrengthItem))
                    {
                        SetValue(IsReadOnlyProperty, true);
                        SetReadOnly(true);
                    }
                    else
                    {
                        SetValue(IsReadOnlyProperty, value);
                        SetReadOnly(value);
                    }
                }
                else
                {
                    SetValue(IsReadOnlyProperty, value);
                    SetReadOnly(value);
                }


            }
        }
        #endregion
        /// <summary>
        /// Each subclass supplies its own storage. The base constructors assign this property, so
        /// the override needs a setter.
        /// </summary>
        public abstract ObservableCollection<PropertyItem> ItemSource { get; set; }
        /// <summary>
        /// Cache of the shown value. The getter fills it from the model, while the setter stores
        /// the raw value from the view before ConvertBack, rejected input included.
        /// </summary>
        public object _value;

        private bool isSelected;
		private string label;
		private string tooltip;
		private object xAMLUnitConverterParameter;

        /// <summary>
        /// The InternalValue setter raises this only for edits made while FocusChanged is true,
        /// passing MaterialEventArgs that carry Context. DataChanged can also raise it with any
        /// args.
        /// </summary>
        public event System.EventHandler DataChangedEvent;
        /// <summary>
        /// INotifyPropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Children passed here go straight into ItemSource, but IntializeBasedOnAttributes later
        /// clears that collection.
        /// </summary>
        protected PropertyItem(string label, [Localizable(true)] string tooltip, params PropertyItem[] propertyItems)
        {
            Label = label;
            Tooltip = tooltip;
            ItemSource = new ObservableCollection<PropertyItem>(propertyItems);
        }

        protected PropertyItem()
        {
            ItemSource = new ObservableCollection<PropertyItem>();
        }

        protected virtual void DataChanged(EventArgs e)
        {
            DataChangedEvent?.Invoke(this, e);
        }

        /// <summary>
        /// A new command object is built each time the property is read. On focus it marks the item
        /// as being edited, unless the item is read-only. It then raises InternalValue so the
        /// getter reformats with the NoFormat parameter. If FocusChanged is already set, it does
        /// nothing.
        /// </summary>
        public PrideZa.Mvvm.Command.DelegateCommand GotFocusCommand => new DelegateCommand(new Action(() =>
        {
            if (FocusChanged) return;
            if (!IsReadOnly) FocusChanged = true;
            OnPropertyChanged(nameof(InternalValue));
        }));

        /// <summary>
        /// Init sets this to true only when the item's direct parent is the UIPropertyGrid itself.
        /// </summary>
        public virtual bool CanAdd { get; private set; }

        /// <summary>
        /// Connection model that is passed to items for data binding.
        /// </summary>
        public object ConnectionModel { get; set; }

        /// <summary>
        /// Owner of findInModel, or of the connection-model property when only InGeneratedModel is
        /// used. InternalValue reads and writes through it, and MaterialEventArgs reports it as
        /// DataModel.
        /// </summary>
        public object Context { get; set; }

        /// <summary>
        /// Property determines if user directly changed value in focused text box and will on enter push the value into model, or if user is just selecting value in comobox.
        /// </summary>
        public bool FocusChanged { get; set; } = false;

        public object InternalValue
        {
            get
            {

                // Rejected input is returned unchanged, so the user sees what was typed next to
                // ValidationMessage.
                if (!IsValid)
                {
                    return _value;
                }

                // Both sources are read again on every get. When both are set, the data-model
                // value overwrites the connection-model value.
                if (findInConnectionModel != null)
                {
                    _value = findInConnectionModel.GetValue(findInConnectionContext, null);
                }
                if (findInModel != null)
                {
                    _value = findInModel.GetValue(Context, null);
                }
                // The converter gets NoFormat while the user is editing and
                // XAMLUnitConverterParameter otherwise. The invariant culture is used in both
                // directions.
                if (XAMLValueConverter == null)
                    return _value;
                return XAMLValueConverter.Convert(_value, typeof(string), FocusChanged ? "NoFormat" : XAMLUnitConverterParameter,
                    CultureInfo.InvariantCulture);
            }
            set
            {
                object convertedValue = value;

                // The view's text is converted back to model units before validation and storage,
                // using the same parameter as the display conversion.
                if (XAMLValueConverter != null)
                {
                    convertedValue = XAMLValueConverter.ConvertBack(value, typeof(string), XAMLUnitConverterParameter,
                    CultureInfo.InvariantCulture);
                }
                // Null results and items without validators skip validation. On failure nothing is
                // written to the model: the raw text is kept, editing mode ends, and the getter
                // then returns that text.
                if (willValidate && convertedValue != null && !Validate(convertedValue, out string errMessage))
                {
                    _value = value;
                    IsValid = false;
                    ValidationMessage = errMessage;
                    FocusChanged = false;
                    OnPropertyChanged(nameof(InternalValue));
                    return;
                }
                // Clearing the error before the write lets the next get read from the model again.
                IsValid = true;
                ValidationMessage = null;
                if (findInModel != null)
                {
                    // IConvertible values go through Convert.ChangeType to the property type, so a
                    // double 0.25 can fill a float property and the string "3" an int property.
                    // Any other object is assigned as it is and must already match the property
                    // type.
                    if (convertedValue is IConvertible)
                    {
                        findInModel.SetValue(Context,
                            Convert.ChangeType(convertedValue, findInModel.PropertyType), null);
                    }
                    else
                    {
                        findInModel.SetValue(Context, convertedValue);
                    }
                }

                _value = value;
                // Writes made while FocusChanged is false raise no DataChangedEvent, so IsChecked
                // in a checkbox item only notifies listeners when focus was flagged.
                if (FocusChanged)
                    DataChangedEvent?.Invoke(this, new MaterialEventArgs() { DataModel = Context });
                // Resetting here ends editing mode, so the following notification shows the
                // formatted value.
                FocusChanged = false;
                OnPropertyChanged(nameof(InternalValue));
            }
        }

		public bool IsSelected
		{
			get
			{
				return isSelected;
			}
			set
			{
				isSelected = value;
				OnPropertyChanged(nameof(IsSelected));
			}
		}

		public string Label
		{
			get
			{
				return label;
			}
			set
			{
				label = value;
				OnPropertyChanged(nameof(Label));
			}
		}

		/// <summary>
		/// A new command is also built on each read. Leaving a field that was flagged for editing
		/// drops editing mode and raises InternalValue, so the getter formats with
		/// XAMLUnitConverterParameter again. A field that was never flagged is left alone.
		/// </summary>
		public PrideZa.Mvvm.Command.DelegateCommand LostFocusCommand => new DelegateCommand(new Action(() =>
        {
            if (!FocusChanged) return;
            FocusChanged = false;
            OnPropertyChanged(nameof(InternalValue));
        }));

        /// <summary>
        /// Data model that is passed to items for data binding.
        /// </summary>
        public object Model { get; set; }
        /// <summary>
        /// Either the UIPropertyGrid or another PropertyItem. TopMostParent and
        /// InitializeFromParent cast on that assumption.
        /// </summary>
        public IItem ParentElement { get; set; }

		public string Tooltip
		{
			get
			{
				return tooltip;
			}
			set
			{
				tooltip = value;
				OnPropertyChanged(nameof(Tooltip));
			}
		}

		/// <summary>
		/// Returned element that is topmost UIPropertyGrid.
		/// </summary>
		public UIPropertyGrid TopMostParent
		{
			get
			{
				// Walks up ParentElement recursively until it reaches the grid. It returns null
				// when the chain ends first, so code running before Init, or on a detached item,
				// gets null.
				if (ParentElement == null)
				{
					return null;
				}

				if (ParentElement is UIPropertyGrid)
				{
					return (UIPropertyGrid)ParentElement;
				}
				else
				{
					return ((PropertyItem)ParentElement).TopMostParent;
				}
			}
		}
        /// <summary>
        /// Converter that is specific for each data model value - for converting units.
        /// </summary>
        public Action<object, object> ValueConverter { get; set; }



        /// <summary>
        /// Plain property with no change notification. Code that changes it calls RefreshRequest or
        /// OnPropertyChanged(nameof(Visibility)) so the view reads it again.
        /// </summary>
        public Visibility Visibility { get; set; }


        /// <summary>
        /// Maps each dependent item to the invert flag that VisibleWhenAttribute registered. A
        /// checkbox item uses this map to show or collapse those items as its state changes.
        /// </summary>
        public Dictionary<IItem, bool> VisibleWhen { get; set; }

        /// <summary>
        /// Parameters adter change value from connection model to data model
        /// </summary>
        public object XAMLUnitConverterParameter
        {
            get
            {
                return xAMLUnitConverterParameter;
            }
            set
            {
                xAMLUnitConverterParameter = value;
                OnPropertyChanged(nameof(XAMLUnitConverterParameter));
            }
        }

        /// <summary>
        /// Converter specified in declarative application code.
        /// </summary>
        public IValueConverter XAMLValueConverter { get; set; }

        /// <summary>
        /// Post-order walk: all descendants are added before the item itself, so a parent with two
        /// leaf children yields child1, child2, parent. A null input stays null and nothing is
        /// collected.
        /// </summary>
        public virtual ObservableCollection<PropertyItem> GetElementTree(ObservableCollection<PropertyItem> input)
        {
            foreach (PropertyItem item in ItemSource)
            {
                input = item.GetElementTree(input);
            }

            input?.Add(this);
            return input;
        }

        /// <summary>
        /// The order matters. ParentElement must be set before InitializeFromParent can reach the
        /// grid, and the models it copies are what attribute parsing resolves paths against.
        /// FindConvertersFromParent then needs both Model and ConnectionModel.
        /// </summary>
        public void Init(IItem parent, FieldInfo info)
        {
            ParentElement = parent;
            InitializeFromParent();
            IntializeBasedOnAttributes(info);
            FindConvertersFromParent();
            CanAdd = ParentElement is UIPropertyGrid;
            // Announces the Visibility that the attributes produced.
            RefreshRequest();
        }

        /// <summary>
        /// INotifyPropertyChanged
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void RefreshRequest()
        {
            OnPropertyChanged(nameof(Visibility));
        }

        /// <summary>
        /// Searches of nested property, solves if it is ROOT class or NESTEDCLASS
        /// </summary>
        public static PropertyInfo GetPropertyInfo(object src, string propName, out object context)
        {
            if (src == null)
            {
                throw new ArgumentException("Value cannot be null.", "src");
            }

            if (propName == null)
            {
                throw new ArgumentException("Value cannot be null.", "propName");
            }

            PropertyInfo foundInfo;
            // A dotted path is resolved one segment at a time, and the first segment's value
            // becomes the new source. For "Components.Items[0].Geometry" the first call reads
            // Components; the next call splits off "Items[0]", reads Items as an IList, takes
            // element 0 and finds Geometry on it. Context ends up as that element. A null value
            // partway along the path ends in the ArgumentException above.
            if (propName.Contains("."))
            {
                string[] temp = propName.Split(new char[] { '.' }, 2);
                if (temp[0].Contains('['))
                {
                    // The index is the single character right after '[', so only indices 0 through
                    // 9 can be addressed, and an indexed segment must be followed by a dot.
                    int index = int.Parse(temp[0].Substring(temp[0].IndexOf('[') + 1, 1));
                    return GetPropertyInfo((IList)GetPropertyInfo(src, temp[0].Substring(0, temp[0].IndexOf('[')), out _).GetValue(src), temp[1], index, out context);
                }
                return GetPropertyInfo(GetPropertyInfo(src, temp[0], out context).GetValue(src), temp[1], out context);
            }
            else
            {
                // The last segment is looked up as a public property on the runtime type. An
                // unknown name returns null rather than throwing, with context still set to the
                // owner.
                foundInfo = src.GetType().GetProperty(propName);
                context = src;
                return foundInfo;
            }
        }

        public static PropertyInfo GetPropertyInfo(IList src, string propName, int index, out object context)
        {
            if (src == null)
            {
                throw new ArgumentException("Value cannot be null.", "src");
            }

            if (propName == null)
            {
                throw new ArgumentException("Value cannot be null.", "propName");
            }

            Type tp = src[index].GetType();

            // Continues resolving the rest of the path on element index of the list.
            return GetPropertyInfo(src[index], propName, out context);
        }

        public void Dispose()
        {
            // Disposing any item disposes the top-most grid through Dispose(bool).
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool Validate(object value, out string errMessage)
        {
            // Only double values are checked; any other type passes, including a string that
            // ConvertBack left unconverted. The double is formatted with ToString and parsed back
            // before the validators see it.
            if (value is double d)
            {
                if (!double.TryParse(value?.ToString(), out var parsed))
                {
                    errMessage = $"{Label} cannot be converted into number.";
                    return false;
                }

                // The first failing validator decides the message.
                foreach (var v in validators)
                {
                    if (!v.ValidationClass.Validate(parsed))
                    {
                        // For the limits validator the message names the bound that was broken.
                        // When both bounds fail, the max text overwrites the min text. Bounds and
                        // unit sign go through XAMLValueConverter, so such items need a converter.
                        // The format slots are {0} label, {1} comparison text, {2} limit and {3}
                        // unit sign.
                        if (v.ValidationClass is NumericAttributeLimitsValidator n)
                        {
                            string comparison = string.Empty;
                            string limit = string.Empty;
                            if (!n.ValidateMinValue(parsed))
                            {
                                limit = (string)XAMLValueConverter.Convert(v.MinValue, typeof(string), string.Empty, CultureInfo.InvariantCulture);
                                comparison = " value must be greater than ";
                            }
                            if (!n.ValidateMaxValue(parsed))
                            {
                                limit = (string)XAMLValueConverter.Convert(v.MaxValue, typeof(string), string.Empty, CultureInfo.InvariantCulture);
                                comparison = " value must be lower than ";
                            }

                            var unitSign = (string)XAMLValueConverter.Convert(v.MaxValue, typeof(double), "signOnly", null);

                            errMessage = string.Format(v.ErrorMessage, Label, comparison, limit, unitSign);
                            return false;
                        }
                        else
                        {
                            // Other validators only get the label, as {0}.
                            errMessage = string.Format(v.ErrorMessage, Label);
                            return false;
                        }
                    }
                }
            }

            errMessage = null;
            return true;
        }

        /// <summary>
        /// FINDS VALUE CONVERTERS FROM THE INITIALIZED PROPERTY GRID
        /// </summary>
        internal void FindConvertersFromParent()
        {
            // Without a connection model the previous ValueConverter is kept. Otherwise Model must
            // be non-null, since its type selects the converter.
            if (ConnectionModel == null) return;
            ValueConverter = UIPropertyGrid.FindConverter(ConnectionModel.GetType(), Model.GetType());
        }

        internal virtual void InitializeFromParent()
        {
            // Needs a parent chain that reaches the grid; otherwise TopMostParent is null and this
            // line throws. A child PropertyItem adds itself to its parent's ItemSource, so running
            // Init twice adds it twice.
            Model = TopMostParent.DataModel;
            ConnectionModel = TopMostParent.ConnectionModel;
            if (ParentElement is PropertyItem)
                ((PropertyItem)ParentElement).ItemSource.Add(this);
        }

        internal virtual void IntializeBasedOnAttributes(FieldInfo info)
        {
            // Reads every relevant attribute once, then applies them in a fixed order: data join,
            // data-model path, description path, connection-model path, the visibility rules, and
            // last the validation and calculated-property flags. A later visibility rule
            // overwrites the result of an earlier one. The method starts from an empty child list,
            // and children come back in through their own InitializeFromParent.
            ItemSource.Clear();

            var inModelAttribute = (InDataModelAttribute)Attribute.GetCustomAttribute(info, typeof(InDataModelAttribute));
            var inConModelAttribute = (InGeneratedModelAttribute)Attribute.GetCustomAttribute(info, typeof(InGeneratedModelAttribute));
            var writeAsAttribute = (WriteAsAttribute)Attribute.GetCustomAttribute(info, typeof(WriteAsAttribute));
            var visibleWhenAttributes = (VisibleWhenAttribute[])Attribute.GetCustomAttributes(info, typeof(VisibleWhenAttribute));
            var visibleByPropertyAttribut = (VisibleByPropertyAttribute)Attribute.GetCustomAttribute(info, typeof(VisibleByPropertyAttribute));
            var visibleWhenSymmetricAttribut = (VisibleWhenSymmetricAttribute)Attribute.GetCustomAttribute(info, typeof(VisibleWhenSymmetricAttribute));
            var hideIfNullOrEmptyAttribute = (HideIfNullOrEmptyAttribute)Attribute.GetCustomAttribute(info, typeof(HideIfNullOrEmptyAttribute));
            var dataJoinAttribute = (DataJoinAttribute)Attribute.GetCustomAttribute(info, typeof(DataJoinAttribute));
            var validateAttributes = (ValidateAttribute[])Attribute.GetCustomAttributes(info, typeof(ValidateAttribute));
            var calculatedPropertyAttribute = (CalculatedPropertyAttribute)Attribute.GetCustomAttribute(info, typeof(CalculatedPropertyAttribute));
            var minValueAttribute = (MinValueAttribute)Attribute.GetCustomAttribute(info, typeof(MinValueAttribute));
            var maxValueAttribute = (MaxValueAttribute)Attribute.GetCustomAttribute(info, typeof(MaxValueAttribute));
            var inDescriptionAttribute = (InDescriptionAttribute)Attribute.GetCustomAttribute(info, typeof(InDescriptionAttribute));

            // DataJoin also needs InDataModel, because the component paths start from its InModel.
            // It reads the geometry and material of components 0 and 1 and replaces Model with a
            // new TargetValue built from them in the order geometry 0, geometry 1, material 0,
            // material 1. The InModel lookup below then resolves against the new object.
            if (dataJoinAttribute != null)
            {
                var width_parent = GetPropertyInfo(Model, inModelAttribute.InModel + ".Components.Items[0].Geometry", out var join_context).GetValue(join_context);
                var width_child = GetPropertyInfo(Model, inModelAttribute.InModel + ".Components.Items[1].Geometry", out join_context).GetValue(join_context);
                var material_parent = GetPropertyInfo(Model, inModelAttribute.InModel + ".Components.Items[0].Material", out join_context).GetValue(join_context);
                var material_child = GetPropertyInfo(Model, inModelAttribute.InModel + ".Components.Items[1].Material", out join_context).GetValue(join_context);
                Model = Activator.CreateInstance(dataJoinAttribute.TargetValue, width_parent, width_child, material_parent, material_child);
            }

            if (inModelAttribute != null)
            {
                object context;
                try
                {
                    // Tries the path on the model first, then under the first component's
                    // geometry. If both are missing, or any lookup fails, an exception is thrown
                    // that quotes the path and the model.
                    findInModel = GetPropertyInfo(Model, inModelAttribute.InModel, out context);
                    if (findInModel == null)
                    {
                        findInModel = GetPropertyInfo(Model, "Components.Items[0].Geometry." + inModelAttribute.InModel, out context)
                            ?? throw new Exception();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Property v Modelu z InModel atributu nebyla nalezena. Properta nenalezana: " + inModelAttribute.InModel + " v typu: " + Model.ToString(), ex);
                }
                OnPropertyChanged(nameof(InternalValue));
                // Context is the object that owns the final path segment, not Model itself.
                Context = context;
            }

            if (inDescriptionAttribute != null)
            {
                // The description path reuses findInModel, so reads and writes go to the grid's
                // Description object. It cannot be combined with InDataModel.
                if (inModelAttribute != null)
                {
                    throw new NotSupportedException("You can't use inDataModel and inDescription at once! Remove one of the attributes!");
                }

                object context;
                try
                {
                    findInModel = GetPropertyInfo(TopMostParent.Description, inDescriptionAttribute.InModel, out context);
                }
                catch (Exception ex)
                {
                    throw new Exception("Property v Description z InModel atributu nebyla nalezena. Properta nenalezana: " + inDescriptionAttribute.InModel + " v typu: " + Model.ToString(), ex);
                }
                OnPropertyChanged(nameof(InternalValue));
                Context = context;
            }

            // Skipped without error when the grid has no connection model. Context falls back to
            // the connection-model owner only when no data-model property was found, so
            // MaterialEventArgs still reports an owner.
            if (inConModelAttribute != null && ConnectionModel != null)
            {
                findInConnectionModel = GetPropertyInfo(ConnectionModel, inConModelAttribute.InConModel, out var context) ?? throw new Exception("Property v Connection Modelu z InConModel atributu nebyla nalezena. Properta nenalezana: " + inConModelAttribute.InConModel);
                findInConnectionContext = context;
                OnPropertyChanged(nameof(InternalValue));
                if (findInModel == null)
                    Context = context;
            }

            // A null target collapses the item, while a non-empty IList, or a
            // MaterialStrengthProperty whose List has entries, shows it. Inverted swaps both
            // outcomes. Any other non-null value leaves Visibility as it was.
            if (hideIfNullOrEmptyAttribute != null)
            {
                object targetItem;
                try
                {
                    targetItem = GetPropertyInfo(Model, hideIfNullOrEmptyAttribute.TargetElement, out var found_context).GetValue(found_context);
                }
                catch (Exception ex)
                {
                    throw new Exception("Property v atributu nebyla nalezena. Properta " + hideIfNullOrEmptyAttribute.TargetElement + " nenalezena v typu: " + hideIfNullOrEmptyAttribute.ToString(), ex);
                }
                if (targetItem == null)
                {
                    if (hideIfNullOrEmptyAttribute.Inverted)
                        Visibility = Visibility.Visible;
                    else
                        Visibility = Visibility.Collapsed;
                }
                else
                {
                    if (targetItem is IList)
                    {
                        var x = targetItem as IList;
                        if (x.Count > 0)
                        {
                            if (hideIfNullOrEmptyAttribute.Inverted)
                                Visibility = Visibility.Collapsed;
                            else
                                Visibility = Visibility.Visible;
                        }
                        else
                        {
                            if (hideIfNullOrEmptyAttribute.Inverted)
                                Visibility = Visibility.Visible;
                            else
                                Visibility = Visibility.Collapsed;
                        }
                    }
                    if (targetItem is MaterialStrengthProperty)
                    {
                        var x = targetItem as MaterialStrengthProperty;
                        if (x.List.Count > 0)
                        {
                            if (hideIfNullOrEmptyAttribute.Inverted)
                                Visibility = Visibility.Collapsed;
                            else
                                Visibility = Visibility.Visible;
                        }
                        else
                        {
                            if (hideIfNullOrEmptyAttribute.Inverted)
                                Visibility = Visibility.Visible;
                            else
                                Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }

            if (visibleWhenAttributes != null)
            {
                // Each VisibleWhen attribute names a public field of the grid's Description that
                // holds the controlling item. A fixed Visible value wins and stops the loop, so
                // the attributes after it are not registered.
                if (visibleWhenAttributes.Any())
                {
                    VisibleWhen = new Dictionary<IItem, bool>();
                    var bindingList = TopMostParent.Description.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).ToList();

                    foreach (var item in visibleWhenAttributes)
                    {
                        if (item.Visible != null)
                        {
                            Visibility = (bool)item.Visible ? Visibility.Visible : Visibility.Collapsed;
                            break;
                        }


                        var field = bindingList.FirstOrDefault(x => x.Name == item.TargetElement);
                        if (field == null)
                            throw new Exception("Not found VisibleWhen target element of name: " + item.TargetElement);

                        var target = (IItem)field.GetValue(TopMostParent.Description);

                        if (target.VisibleWhen == null)
                            target.VisibleWhen = new Dictionary<IItem, bool>();

                        // Dictionary.Add throws if this item is already registered with the same
                        // target, for example when Init runs twice.
                        target.VisibleWhen.Add(this, item.Invert);

                        // With a checkbox target, the starting visibility follows the checkbox's
                        // current state. With Invert false the item is visible while the box is
                        // checked; with Invert true it is visible while unchecked. Checked means
                        // InternalValue is true, or equals CheckedValue when one is set. Any other
                        // target type leaves Visibility unchanged.
                        var cbItem = target as PropertyItemModels.IdeaCheckBoxItem;
                        if (cbItem != null)
                        {
                            if (item.Invert)
                            {
                                if (cbItem.CheckedValue == null)
                                {
                                    Visibility = ((bool)cbItem.InternalValue) ? Visibility.Collapsed : Visibility.Visible;
                                }
                                else
                                {
                                    Visibility = Equals(cbItem.CheckedValue, cbItem.InternalValue) ? Visibility.Collapsed : Visibility.Visible;
                                }
                            }
                            else
                            {
                                if (cbItem.CheckedValue == null)
                                {
                                    Visibility = ((bool)cbItem.InternalValue) ? Visibility.Visible : Visibility.Collapsed;
                                }
                                else
                                {
                                    Visibility = Equals(cbItem.CheckedValue, cbItem.InternalValue) ? Visibility.Visible : Visibility.Collapsed;
                                }
                            }


                            OnPropertyChanged(nameof(Visibility));
                        }
                    }
                }
            }

            if (visibleByPropertyAttribut != null)
            {
                // Looks the flag up in the data model first and in the Description second. The
                // value must be a bool, and any failure is thrown again with the path in the
                // message.
                bool foundValue = false;
                try
                {
                    var found_prop = GetPropertyInfo(Model, visibleByPropertyAttribut.PropertyInModel, out var found_context);
                    if (found_prop == null)
                        found_prop = GetPropertyInfo(TopMostParent.Description, visibleByPropertyAttribut.PropertyInModel, out found_context);
                    foundValue = (bool)found_prop.GetValue(found_context);
                }
                catch (Exception ex)
                {
                    throw new Exception("Property v atributu nebyla nalezena. Properta " + visibleByPropertyAttribut.PropertyInModel + " nenalezena v typu: " + visibleByPropertyAttribut.ToString(), ex);
                }
                if (visibleByPropertyAttribut.Invert)
                {
                    Visibility = foundValue ? Visibility.Collapsed : Visibility.Visible;
                }
                else
                {
                    Visibility = foundValue ? Visibility.Visible : Visibility.Collapsed;
                }
            }

            if (visibleWhenSymmetricAttribut != null)
            {
                double value = 0;
                try
                {
                    // Alpha is read in radians and turned into degrees, and the section counts as
                    // symmetric within ±0.5°. For example, 0.005 rad ≈ 0.29° is symmetric, while
                    // 0.01 rad ≈ 0.57° is not.
                    value = (double)GetPropertyInfo(Model, "CssCharact.Alpha", out var found_context).GetValue(found_context);
                }
                catch (Exception ex)
                {
                    throw new Exception("Property v atributu nebyla nalezena. Properta CssCharact.Alpha nenalezena v typu: " + visibleWhenSymmetricAttribut.ToString(), ex);
                }
                var valueViceBuh = (value) * (180 / System.Math.PI);
                var isSymmetric = valueViceBuh > -0.5 && valueViceBuh < 0.5;
                if (visibleWhenSymmetricAttribut.Inverted)
                {
                    Visibility = isSymmetric ? Visibility.Collapsed : Visibility.Visible;
                }
                else
                {
                    Visibility = isSymmetric ? Visibility.Visible : Visibility.Collapsed;
                }
            }

            // Optional MinValue and MaxValue attributes point to model properties whose doubles
            // override the limits of numeric-limit validators. A min of 10 with a max of 5 is
            // rejected. Without validators the item stays non-validating and therefore read-only.
            if (validateAttributes != null && validateAttributes.Length > 0)
            {
                double? minValue = null;
                if (minValueAttribute != null)
                {
                    try
                    {
                        minValue = (double)GetPropertyInfo(Model, minValueAttribute.MinValueInModel, out var found_context).GetValue(found_context);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Property v atributu nebyla nalezena. Properta nenalezena: " + minValueAttribute.MinValueInModel + " v typu: " + minValueAttribute.ToString(), ex);
                    }
                }
                double? maxValue = null;
                if (maxValueAttribute != null)
                {
                    try
                    {
                        maxValue = (double)GetPropertyInfo(Model, maxValueAttribute.MaxValueInModel, out var found_context).GetValue(found_context);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Property v atributu nebyla nalezena. Properta nenalezena: " + maxValueAttribute.MaxValueInModel + " v typu: " + maxValueAttribute.ToString(), ex);
                    }
                }

                if (minValue.HasValue && maxValue.HasValue)
                {
                    if (minValue.Value > maxValue.Value)
                    {
                        throw new ArgumentException($"Spatne zvolene hodnoty k porovnani v atributech {minValueAttribute} a {maxValueAttribute}");
                    }
                }

                willValidate = true;
                validators = validateAttributes;
                // Each validator gets this item as Parent. Only a NumericAttributeLimitsValidator
                // receives the bounds, and only the bounds that were found.
                foreach (var item in validators)
                {
                    item.Parent = this;
                    if (item.ValidationClass is NumericAttributeLimitsValidator)
                    {
                        if (minValue.HasValue)
                        {
                            item.MinValue = minValue.Value;
                        }
                        if (maxValue.HasValue)
                        {
                            item.MaxValue = maxValue.Value;
                        }
                    }
                }
            }
            else
            {
                validators = Array.Empty<ValidateAttribute>();
                willValidate = false;
            }

            // Each validator class is handed its attribute after the bounds have been set.
            foreach (var item in validators)
            {
                item.ValidationClass.InsertValidationDefinition(item);
            }

            // A calculated property turns validation off even when validators exist, which also
            // makes IsReadOnly report true.
            if (calculatedPropertyAttribute != null)
            {
                willValidate = false;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing happens. Otherwise the item must be attached to a grid,
            // because TopMostParent is disposed here.
            if (disposing)
            {
                ((IDisposable)TopMostParent).Dispose();
            }
        }
        
        /// <summary>
        /// Disables all children selector Items of set parent property.
        /// </summary>
        void SetReadOnly(bool value)
        {
            // Each child's IsReadOnly setter calls its own SetReadOnly, so the value reaches the
            // whole subtree, subject to each child's willValidate rule.
            foreach (PropertyItem item in ItemSource)
            {
                item.IsReadOnly = value;
            }
        }

        /// <summary>
        /// Event data for DataChangedEvent; DataModel is the Context of the edited item.
        /// </summary>
        public class MaterialEventArgs : EventArgs
        {
            public object DataModel { get; set; }
        }
    }
}
