/*
 * Works like PGCombo, but the choices are an ICollectionView, so any sorting or filtering applied
 * to that view is what the combo shows. PropertyType reports UserDefinedComboCVS. Value writes
 * through unconverted, and UpdateArrayItems swaps the view and notifies ArrayItems bindings.
 */
using System;
using System.ComponentModel;

namespace SyneLin.Controls.PropertyGrid
{
    public class PGComboCVS : PGItem, IUserDefinedComboCVS, INotifyPropertyChanged
    {
        private ICollectionView myItems;

        public PGComboCVS(string name, object parent, ICollectionView items)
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
                // There is no conversion and no equality check. If the parent implements
                // INotifyPropertyChanged, this Value notification is suppressed.
                this.myPropInfo.SetValue(myParent, value, null);
                base.OnPropertyChanged("Value");
            }
        }

        public ICollectionView ArrayItems
        {
            get
            {
                return this.myItems;
            }
        }

        public void UpdateArrayItems(ICollectionView src)
        {
            this.myItems = src;
            base.OnPropertyChanged("ArrayItems");
        }

        public override Type PropertyType
        {
            get
            {
                return typeof(UserDefinedComboCVS);
            }
        }
    }
}
