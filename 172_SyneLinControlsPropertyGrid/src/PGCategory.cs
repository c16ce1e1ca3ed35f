/*
 * Represents a category header row that groups property items under a name and takes part in the
 * same IPropertyGridItem contract as value items. It holds no value. Value, PresentationValue and
 * PropertyType throw, and IsHeader reports true. CanWrite and Show keep local flags and raise
 * PropertyChanged only when a flag actually changes, which lets an editor react to enabling or
 * hiding the whole category.
 */
namespace SyneLin.Controls.PropertyGrid
{
    using System;
    using System.ComponentModel;

    public class PGCategory : IPropertyGridItem, INotifyPropertyChanged
    {
        private bool myIsEnable;

        private bool myIsVisible;

        private string myCategory;

        public PGCategory(string name)
        {
            this.myCategory = name;
            this.myIsVisible = true;
            myIsEnable = true;
        }

        string IPropertyGridItem.Category => this.myCategory;

        /// <summary>
        /// Reading any of these value members throws NotSupportedException, so code handling a mix
        /// of items has to tell headers apart through IsHeader.
        /// </summary>
        object IPropertyGridItem.PresentationValue => throw new NotSupportedException();

        object IPropertyGridItem.Value { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        Type IPropertyGridItem.PropertyType => throw new NotSupportedException();

        public string PgId { get; set; }

        public bool CanWrite
        {
            get
            {
                return this.myIsEnable;
            }
            set
            {
                // An equal assignment returns early, so PropertyChanged fires only on a real
                // change. ValueEditorBase forwards a header's CanWrite change to SetPropertyShow
                // with an empty id.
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
                // Always true here. ValueEditorBase uses it to route CanWrite changes and to skip
                // recolouring the label when this item changes.
                return true;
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

        public event EventHandler<ExceptionEventArgs> ValueError;

        public object ToolTip { get; set; }

        /// <summary>
        /// Derived classes raise ValueError through this. Unlike PGItem, no message dialog is shown
        /// when there are no subscribers.
        /// </summary>
        protected void OnNotifyErrorValue(Exception ex)
        {
            if (ValueError != null)
            {
                ValueError(this, new ExceptionEventArgs(ex));
            }
        }

        public string Name
        {
            get
            {
                return this.myCategory;
            }
        }

        public object DisplayName { get; set; }

        public object Object
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Left empty because a header has no value to reread. PGItemCollection.RefreshAll still
        /// calls it on every item.
        /// </summary>
        public void Refresh()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // The handler is copied before the null check, so a handler removed in between cannot
            // turn the call into a null dereference.
            var pcea = PropertyChanged;
            if (pcea != null)
            {
                pcea(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
