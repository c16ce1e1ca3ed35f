/*
 * A node of the template tree shown in the view, either a folder (Group) or a template leaf.
 * Setters for Name, selection, expansion, edit mode and enabled state raise change notifications,
 * which AddTemplateVM observes. DeleteCommand deletes nothing itself; it raises a "DeleteThis"
 * notification for the observer to act on. Names stored as "#LNG" tokens are shown as localized
 * resource text.
 */
using GALVENO.Common;
using SyneLin.TemplateFileManagerUI.Properties;
using PrideZa.Mvvm.Command;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace SyneLin.TemplateFileManagerUI.VM
{
    public class TreeItem: NotifyPropertyChangedImpl
    {
        #region Fields
        private string name;
        private bool isInEditMode;
        private bool isExpanded;
        private bool isSelected;
        /// <summary>
        /// Nodes start enabled.
        /// </summary>
        private bool isEnabled = true;
        #endregion Fields

        #region Public Properties
        public Guid ID{get;set;}

        public TreeItem()
        {
            // Children is created here so a leaf always has an empty, non-null collection to
            // iterate.
            Children = new ObservableCollection<TreeItem>();
            DeleteCommand = new DelegateCommand(DeleteThis);
            EditCommand = new DelegateCommand(EditName);
        }
        public string Name
        {
            get {
                // A stored name containing "#LNG" is treated as a resource key: the text after the
                // first '#' is looked up, so "#LNG1" reads resource "LNG1". If no resource text is
                // found, the raw token is returned.
                if(name.Contains("#LNG"))
                {
                    int ind = name.IndexOf('#');
                    var resIndex = name.Substring(ind + 1, name.Length - ind - 1);
                    var res = Resources.ResourceManager.GetString(resIndex);
                    if(!string.IsNullOrEmpty(res))
                    {
                        return res;
                    }
                }
                return name; 
            }
            set {
                if (name == null)
                    name = string.Empty;

                // When the stored name is a token and the incoming value equals its localized
                // text, the token is kept and no notification is raised. Writing back the
                // displayed name therefore does not count as a rename for AddTemplateVM's update
                // command.
                if(name.Contains("#LNG"))
                {
                    int ind = name.IndexOf('#');
                    var resIndex = name.Substring(ind + 1, name.Length - ind - 1);
                    var res = Resources.ResourceManager.GetString(resIndex);
                    if(res == value)
                    {
                        return;
                    }                     
                }
                name = value;
                RaisePropertyChanged();
            }
        }

        public bool IsEditable{get;set;}

        public bool IsDeletable { get; set; }

        public bool IsExpanded { 
            get 
            { 
                return isExpanded; 
            }
            set 
            { 
                isExpanded = value;
                RaisePropertyChanged();
            }
        }
        public bool IsSelected { 
            get 
            { 
                return isSelected; 
            }
            set 
            { 
                isSelected = value;
                RaisePropertyChanged();
            } 
        }

        public bool IsInEditMode { 
            get { return isInEditMode; }
            set 
            { 
                isInEditMode = value;
                RaisePropertyChanged();
            }
        }
        public bool IsEnabled {
            get 
            { 
                return isEnabled; 
            }
            set 
            { 
                isEnabled = value;
                RaisePropertyChanged();
            } 
        }
        public object Tooltip { get; set; }

        public TreeItemType ItemType{get;set;}


        public ObservableCollection<TreeItem> Children { get; set; }

        public DelegateCommand DeleteCommand { get; set; }

        public DelegateCommand EditCommand { get; set; }

        public Guid ParentNodeID { get; set; }
        #endregion Public Properties
        #region Methods
        /// <summary>
        /// Two nodes are equal when ID, displayed Name, ParentNodeID and IsEditable match; Name is
        /// compared through the getter, so a token and its localized text compare equal.
        /// </summary>
        public override bool  Equals(object o)
        {
            if (o == null)
                return false;
            TreeItem n = o as TreeItem;
            if ((object)n == null)
                return false;

            return ((ID == n.ID) && (Name == n.Name) && (ParentNodeID == n.ParentNodeID) && (IsEditable == n.IsEditable));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Raises "DeleteThis" so the observer can delete the node and rebuild the tree.
        /// </summary>
        private void DeleteThis()
        {
            RaisePropertyChanged("DeleteThis");
        }

        /// <summary>
        /// Only editable nodes enter edit mode; read-only folders and template leaves ignore the
        /// command.
        /// </summary>
        private void EditName()
        {
            if(IsEditable)
            {
                IsInEditMode = true;
            }
        }
        #endregion Methods
    }
}
