/*
 * Exposes a reflected property as a combo box whose choices come from a replaceable item list.
 * PropertyType reports UserDefinedCombo instead of the property's own type. Value writes the
 * chosen object through without conversion. UpdateArrayItems swaps the choices and notifies
 * bindings.
 */
namespace SyneLin.Controls.PropertyGrid
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public class PGCombo : PGItem, IUserDefinedCombo, INotifyPropertyChanged
    {
        private IEnumerable<object> myItems;

        public PGCombo(string name, object parent, IEnumerable<object> items)
            : base(name, parent)
        {
            this.myItems = items;
        }

        public override object Value
        {
            get
            {
                return base.Value;
            }

            set
            {
                // This bypasses PGItem's conversion and equality check. If the parent implements
                // INotifyPropertyChanged, the Value notification below is suppressed and the
                // refresh arrives through the parent's own event.
                this.myPropInfo.SetValue(this.myParent, value, null);
                base.OnPropertyChanged("Value");
            }
        }

        public IEnumerable<object> ArrayItems
        {
            get
            {
                return this.myItems;
            }
        }

        public void UpdateArrayItems(IEnumerable<object> src)
        {
            this.myItems = src;
            // Raising ArrayItems refreshes any ItemsSource bound to ArrayItems, such as the one
            // ComboBoxWithButtons creates.
            base.OnPropertyChanged("ArrayItems");
        }

        public override Type PropertyType
        {
            get
            {
                return typeof(UserDefinedCombo);
            }
        }
    }
}
