/*
 * Wraps one public property of a parent object, found by name through reflection, as a grid row.
 * Value rereads the parent property on every get. On set it writes back directly, or through enum
 * parsing, an optional numeric unit converter or a type converter, and reports failures through
 * ValueError or, with no subscriber, a message dialog. When the parent implements
 * INotifyPropertyChanged the item listens to it, and its own Value notifications then come only
 * from that event or from Refresh. Dispose detaches the item from the parent.
 */
namespace SyneLin.Controls.PropertyGrid
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows;

    public class PGItem : FrameworkElement, IPropertyGridItem, INotifyPropertyChanged, IDisposable
    {
        private bool myIsEnable;

        private bool myIsVisible;

        /// <summary>
        /// This is looked up by name on the parent's runtime type, and every value read and write
        /// goes through it.
        /// </summary>
        protected PropertyInfo myPropInfo;

        protected object myParent;

        protected object myValue;

        protected object myDisplayName = string.Empty;

        /// <summary>
        /// The unit is kept only for the numeric property types accepted by Unit. When set, Value
        /// and PresentationValue return strings built by its converter, and writes are converted
        /// back to a number.
        /// </summary>
        protected SyneLin.Common.IUnitData myUnit;

        /// <summary>
        /// True when the parent raises PropertyChanged. OnPropertyChanged then drops non-direct
        /// Value notifications, so the parent's event alone drives Value updates.
        /// </summary>
        private bool isNotifyChanged;

        public PGItem(string name, object parent)
        {
            myUnit = null;
            this.myParent = parent;
            // GetProperty returns null for a name that is not a public property of the parent, and
            // the GetValue call below then throws NullReferenceException. A null parent fails one
            // line earlier.
            this.myPropInfo = this.myParent.GetType().GetProperty(name);
            this.myIsEnable = true;
            this.myIsVisible = true;
            if (parent is INotifyPropertyChanged)
            {
                // From here the parent holds a reference to this item until Dispose removes the
                // handler.
                isNotifyChanged = true;
                (parent as INotifyPropertyChanged).PropertyChanged += new PropertyChangedEventHandler(this.pi_PropertyChanged);
            }

            myValue = myPropInfo.GetValue(myParent, null);
        }

        private void pi_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (myPropInfo == null)
            {
                return;
            }

            // Only a change of the wrapped property rereads the value and raises Value with direct
            // set, which passes the suppression in OnPropertyChanged. Every parent change,
            // matching or not, then goes to OnParentPropertyInfo.
            if (e.PropertyName == myPropInfo.Name)
            {
                this.myValue = myPropInfo.GetValue(myParent, null);
                this.OnPropertyChanged("Value", true);
            }

            OnParentPropertyInfo(sender, e);
        }

        /// <summary>
        /// Empty in this class. It is called after every parent property change, whatever the
        /// property name.
        /// </summary>
        protected virtual void OnParentPropertyInfo(object sender, PropertyChangedEventArgs e)
        {
        }

        public SyneLin.Common.IUnitData Unit
        {
            get { return myUnit; }
            set
            {
                // Units apply only to these six numeric types. For any other type the assignment
                // stores null, so for example a string property never gets unit formatting.
                if (myPropInfo.PropertyType == typeof(double) || myPropInfo.PropertyType == typeof(float) || myPropInfo.PropertyType == typeof(decimal) || myPropInfo.PropertyType == typeof(int) || myPropInfo.PropertyType == typeof(long) || myPropInfo.PropertyType == typeof(short))
                {
                    myUnit = value;
                }
                else
                {
                    myUnit = null;
                }
            }
        }

        public string PgId { get; set; }

        public string Name
        {
            get
            {
                return this.myPropInfo.Name;
            }
        }

        public virtual object DisplayName
        {
            get
            {
                if (myUnit != null)
                {
                    // With a unit, the label is built from the unit's ShortCut and the display
                    // name. A display name that is not a string reaches FormatUnit as null through
                    // the as cast.
                    return SyneLin.Common.StringExtendUnit.FormatUnit(myUnit.ShortCut, myDisplayName as string);
                }

                return myDisplayName;
            }
            set
            {
                myDisplayName = value;
                // direct is false, but the name is not Value, so this notification is never
                // suppressed.
                this.OnPropertyChanged("DisplayName", false);
            }
        }

        public string Category { get; set; }

        public object UnitConverterParameter { get; set; }

        public virtual object PresentationValue
        {
            get
            {
                // Each get refreshes the cached myValue that Object returns.
                myValue = myPropInfo.GetValue(myParent, null);

                if (myUnit != null)
                {
                    return myUnit.Converter.Convert(Convert.ToDouble(myValue), typeof(string), UnitConverterParameter ?? "default", null);
                }

                return myValue;
            }
        }

        public virtual object Value
        {
            get
            {
                myValue = myPropInfo.GetValue(myParent, null);

                if (myUnit != null)
                {
                    return myUnit.Converter.Convert(Convert.ToDouble(myValue), typeof(string), null, null);
                }

                return myValue;
            }

            set
            {
                // This is reference equality on object. Two separately boxed 5.0 values differ, so
                // an equal number is still written. With a unit, the cache holds the raw number
                // while the editor sends text, so this check never matches.
                if (myValue == value || (this as IPropertyGridItem).IsHeader)
                {
                    return;
                }

                // The backup lets the catch handlers restore the cache when a write fails.
                object backup = myValue;
                myValue = value;
                try
                {
                    Type type = myPropInfo.PropertyType;
                    // The value is written directly when the property type is object, when null
                    // goes to a reference type, or when the value's type is assignable (for
                    // example a boxed int to an int property). Null for a value type falls through
                    // to the conversions below.
                    if (type == typeof(object) || ((value == null && type.IsClass) || (value != null && type.IsAssignableFrom(value.GetType()))))
                    {
                        // Only a MethodAccessException from this direct write reaches the outer
                        // catch. Other exceptions from this branch leave the setter uncaught.
                        myPropInfo.SetValue(myParent, value, BindingFlags.NonPublic | BindingFlags.Public, null, null, null);
                        this.OnPropertyChanged("Value");
                    }
                    else
                    {
                        try
                        {
                            if (type.IsEnum)
                            {
                                // The value's text is matched case-sensitively. For example "Red",
                                // a numeric string such as "2", or an enum of another type whose
                                // name matches all parse, while "abc" throws ArgumentException.
                                object newObj = Enum.Parse(myPropInfo.PropertyType, value.ToString(), false);
                                myPropInfo.SetValue(myParent, newObj, BindingFlags.NonPublic | BindingFlags.Public, null, null, null);
                                this.OnPropertyChanged("Value");
                            }
                            else if (myUnit != null)
                            {
                                object convValue = null;
                                try
                                {
                                    // A failed conversion back from display text shows an error
                                    // dialog, re-raises Value and returns without raising
                                    // ValueError.
                                    convValue = myUnit.Converter.ConvertBack(value, typeof(double), "NoFormat", null);
                                }
                                catch (Exception ex)
                                {
                                    Controls.MessageDialog.Error(ex.Message);
                                    OnPropertyChanged("Value");
                                    return;
                                }

                                // ChangeType converts the double to the property's numeric type.
                                // For example 2.6 becomes 3 for an int property, and an
                                // out-of-range value throws OverflowException, which is caught
                                // below.
                                myPropInfo.SetValue(myParent, Convert.ChangeType(convValue, type), null);
                                this.OnPropertyChanged("Value");
                            }
                            else
                            {

                                // Without a converter from the helper, the value's text is written
                                // as is. A property type that does not accept a string then throws
                                // into the catch below.
                                var typeConverter = Converters.TypeConverterHelper.GetConverter(type);
                                if (typeConverter != null)
                                {
                                    var convValue = typeConverter.ConvertFrom(value);
                                    myPropInfo.SetValue(myParent, convValue, null);
                                    this.OnPropertyChanged("Value");
                                }
                                else
                                {
                                    myPropInfo.SetValue(myParent, value.ToString(), BindingFlags.NonPublic | BindingFlags.Public, null, null, null);
                                    this.OnPropertyChanged("Value");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The cache is restored and Value is re-raised. A FormatException
                            // wrapped as the inner exception, or any ArgumentException such as a
                            // failed Enum.Parse, is reported as the BadFormat message naming the
                            // rejected value. Anything else is passed on unchanged.
                            myValue = backup;
                            this.OnPropertyChanged("Value");
                            if (ex.InnerException is FormatException || ex is ArgumentException)
                            {
                                string msg = string.Format(Properties.Resources.BadFormat, value);
                                this.OnValueError(new FormatException(msg, ex));
                            }
                            else
                            {
                                this.OnValueError(ex);
                            }

                        }
                    }
                }
                catch (MethodAccessException ex)
                {
                    // The item becomes read-only: the flag is set directly, and the CanWrite
                    // notification disables editors bound to it.
                    myValue = backup;
                    myIsEnable = false;
                    this.OnPropertyChanged("Value");
                    this.OnPropertyChanged("CanWrite");
                    this.OnValueError(ex);
                }
            }
        }

        public virtual void Refresh()
        {
            this.myValue = myPropInfo.GetValue(myParent, null);
            // direct is true, so the notification goes out even when the parent implements
            // INotifyPropertyChanged. PGItemCollection.RefreshAll relies on this to fire
            // OnChanged.
            this.OnPropertyChanged("Value", true);
        }

        public virtual Type PropertyType
        {
            get
            {
                return this.myPropInfo.PropertyType;
            }
        }

        public bool CanWrite
        {
            get
            {
                return this.myIsEnable;
            }
            set
            {
                if (this.myIsEnable == value)
                {
                    return;
                }

                this.myIsEnable = value;
                this.OnPropertyChanged("CanWrite");
            }
        }

        bool IPropertyGridItem.IsHeader
        {
            get
            {
                return false;
            }
        }

        public bool Show
        {
            get
            {
                return this.myIsVisible;
            }
            set
            {
                if (this.myIsVisible == value)
                {
                    return;
                }

                this.myIsVisible = value;
                this.OnPropertyChanged("Show");
            }
        }

        private void OnValueError(Exception ex)
        {
            // Subscribing replaces the dialog. ValueEditorBase subscribes with an empty handler,
            // so errors show no dialog while an editor is attached.
            if (ValueError != null)
            {
                ValueError(this, new ExceptionEventArgs(ex));
            }
            else
            {
                Controls.MessageDialog.Error(ex.Message);
            }
        }

        public event EventHandler<ExceptionEventArgs> ValueError;

        private object myToolTip;
        /// <summary>
        /// CallerMemberName fills in "ToolTip" as the property name, and ValueEditorBase reapplies
        /// the label tooltip when it sees it.
        /// </summary>
        public object ToolTip { get { return myToolTip; } set { myToolTip = value; this.OnPropertyChanged(); } }

        public object Object
        {
            get
            {
                // This returns the cached value, which is refreshed by reads of Value and
                // PresentationValue, by Refresh and by parent notifications.
                return this.myValue;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string name = null, bool direct = false)
        {
            // When the parent notifies itself, each parent change produces exactly one Value
            // event, through pi_PropertyChanged. For example, a write through the Value setter
            // raises nothing here, and the editor updates once the parent raises its own event for
            // the property.
            if (!direct && isNotifyChanged && name == "Value")
            {
                return;
            }

            var pcea = this.PropertyChanged;
            if (pcea != null)
            {
                pcea(this, new PropertyChangedEventArgs(name));
            }
        }

        protected virtual void OnDispose()
        { }

        #region IDisposable Support

        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // A new delegate for the same instance and method compares equal to the one
                    // added, so this removes the subscription made in the constructor.
                    if (myParent != null && isNotifyChanged)
                    {
                        (myParent as INotifyPropertyChanged).PropertyChanged -= new PropertyChangedEventHandler(pi_PropertyChanged);

                        myParent = null;
                    }

                    OnDispose();
                }

                // Later calls to Dispose do nothing.
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
