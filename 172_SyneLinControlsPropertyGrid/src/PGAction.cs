/*
 * Lets a callback decide the new value of a class-typed property. Setting Value passes the
 * incoming value and a commit callback to the edit action given at construction. The parent
 * property is written only when that callback is invoked.
 */
namespace SyneLin.Controls.PropertyGrid
{
    using System;

    public class PGAction<T> : PGItem
        where T : class
    {
        private Action<T, Action<T>> myEditAction;

        public PGAction(string name, object parent, Action<T, Action<T>> editAction)
            : base(name, parent)
        {
            this.myEditAction = editAction;
        }

        public override object Value
        {
            get
            {
                return base.Value;
            }

            set
            {
                this.myEditAction((T)value, (v) =>
                    {
                        // T is constrained to class, so != compares references. A null result, or
                        // the same instance that was passed in, commits nothing.
                        if (v != null && (T)value != v)
                        {
                            this.myValue = v;
                            this.myPropInfo.SetValue(myParent, this.myValue, null);
                            this.OnPropertyChanged("Value");
                        }
                    });
            }
        }

        public override Type PropertyType
        {
            get
            {
                return typeof(object);
            }
        }
    }
}
