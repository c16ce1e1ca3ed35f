/*
 * View model presenting one structural sub-structure as a connection item in the project manager.
 * It takes its name and id from the wrapped ISubStructure, and builds member names and
 * SelectedItem lists by walking the design members of the sub-structure's real members. Status
 * fields are mapped to images and Visibility values for binding. The constructor runs UpdateVM,
 * which refreshes the name and raises change notifications; IsAnylysed then drives the results and
 * calculation visibility. Dispose clears the results and the thumbnail and tries to remove a
 * temporary directory.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using PrideZa.Mvvm.Vm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Media;

using GALVENO.DataModel;
using GALVENO.StructModel;
using PrideZa.ConProjectManager.Tools;
using PrideZa.ConProjectManager.Properties;

namespace PrideZa.ConProjectManager
{
    public class SMemberVM: BindableBase, IConnectionVM, IDisposable
    {

        private string name;
        private string date;

        /// <summary>
        /// Selects the CalculateFlag image; starts as NotDone.
        /// </summary>
        private CheckStatus myCheckStatus = CheckStatus.NotDone;

        private bool isIOMInMKP_OK = false;

        /// <summary>
        /// Set by UpdateVM and cleared by Dispose; while false, VisibleCalculation is Collapsed.
        /// </summary>
        private bool projectIsOpenned = false;

        private string myUpdateInfo;


        /// <summary>
        /// Source of the design code for CountryFlag; while null, no flag image is returned.
        /// </summary>
        SelectionProject selectionProject;
        GALVENO.StructModel.Structure.ISubStructure sMember; 

        private ObservableCollection<ItemResults> myResults = new ObservableCollection<ItemResults>();

        /// <summary>
        /// Temporary directory that Dispose removes when it exists.
        /// </summary>
        private string projTempDir = String.Empty;

        private string node = String.Empty;

        /// <summary>
        /// Fallback text for MembersName when no sub-structure is held.
        /// </summary>
        private string members = String.Empty;


        public SMemberVM(GALVENO.StructModel.Structure.ISubStructure sMember)
        {
            this.sMember = sMember;
            // The id is copied once; a later change to the sub-structure's id shows only if Id is
            // set again.
            this.Id = this.sMember.Id;
            this.UpdateVM();
        }


        public int Id { get; set; }



        public void UpdateVM()
        {
            // Writes the field, not Name, so no "Name" notification is raised for it here.
            // Example: sub-structure "Base" with id 12 gives "Base(12)".
            name = sMember.Name + "(" + sMember.Id.ToString() + ")";

   
            base.RaisePropertyChanged("MiniatureApp");
            base.RaisePropertyChanged("Results");
            base.RaisePropertyChanged("CalculateFlag");
            base.RaisePropertyChanged("UpdateInfo");
            base.RaisePropertyChanged("VisibleResults");
            // By WPF convention, an empty property name tells bindings that every property
            // changed, which also covers Name.
            base.RaisePropertyChanged("");

            this.projectIsOpenned = true;
        }

        /// <summary>
        /// Decodes encoded image bytes into a BitmapImage; null or empty input gives null.
        /// </summary>
        public static BitmapImage ConvertToBitMapImage(byte[] bytes)
        {

            if (bytes == null || bytes.Length == 0)
                return null;

            var image = new BitmapImage();

            using (var mem = new MemoryStream(bytes))
            {
                mem.Position = 0;
                image.BeginInit();
                image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                // OnLoad reads the whole stream during EndInit, so the image stays usable after
                // the using block disposes the MemoryStream.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.UriSource = null;
                image.StreamSource = mem;
                image.EndInit();
            }

            return image;
        }


        BitmapImage _MiniatureApp;
        public BitmapImage MiniatureApp
        {
            get { return _MiniatureApp; }
            set
            {
                _MiniatureApp = value;
                RaisePropertyChanged("MiniatureApp");
            }
        }

        public ObservableCollection<ItemResults> Results
        {
            get { return myResults; }
        }

        private bool isAnylysed = false;
        public bool IsAnylysed
        {
            get { return isAnylysed; }
            set
            {
                isAnylysed = value;
                // Both visibility properties derive from IsAnylysed, so bindings to them are
                // refreshed here; no notification is raised for IsAnylysed itself.
                this.RaisePropertyChanged("VisibleResults");
                this.RaisePropertyChanged("VisibleCalculation");
            }
        }

        public IList<SelectedItem> Members
        {
            get
            {
                List<SelectedItem> ret = new List<SelectedItem>();
                // Flattens the model members of each real member's design member into id and name
                // entries; real members without a design member are skipped. A new list is built
                // on every read.
                foreach (GALVENO.StructModel.Structure.IDesignMemberInSubStructure memb in this.sMember.Geometry.RealMembers)
                {
                    if (memb.DesignMember == null)
                        continue;
                    foreach (IModelItem modelItem in memb.DesignMember.Members)
                    {
                        ret.Add(new SelectedItem(modelItem.Id, modelItem.Name));
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// A sub-structure exposes no nodes, so a new empty list is returned on every read.
        /// </summary>
        public IList<SelectedItem> Nodes { get { return new List<SelectedItem>(); } }

        public ImageSource CountryFlag
        {
            get
            {
                if (selectionProject == null)
                    return null;
                // Maps design codes 0 to 4 to flag images; any other code gives null. Each read
                // creates a new BitmapImage.
                switch (selectionProject.DesignCode)
                {
                    case 0:
                        return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/eu.png", UriKind.RelativeOrAbsolute));
                    case 1:
                        return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/us.png", UriKind.RelativeOrAbsolute));
                    case 2:
                        return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ca.png", UriKind.RelativeOrAbsolute));
                    case 3:
                        return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/switzerland_64.png", UriKind.RelativeOrAbsolute));
                    case 4:
                        return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/au.png", UriKind.RelativeOrAbsolute));
                    default:
                        return null;
                }
            }
        }

        public ImageSource IsIOMInMKP_OKFlag
        {
            get
            {
                // Uses the same two images that CalculateFlag uses for Success and Fail.
                if (IsIOMInMKP_OK)
                    return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_34.png", UriKind.RelativeOrAbsolute));
                else
                    return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_35.png", UriKind.RelativeOrAbsolute));

            }
        }

        public ImageSource CalculateFlag
        {
            get
            {
                switch (myCheckStatus)
                {
                    case CheckStatus.NotDone:
                        return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_37.png", UriKind.RelativeOrAbsolute));
                    case CheckStatus.Success:
                        return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_34.png", UriKind.RelativeOrAbsolute));
                    case CheckStatus.Fail:
                        return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_35.png", UriKind.RelativeOrAbsolute));
                    default:
                        return null;
                }
            }
        }

        public string UpdateInfo
        {
            get { return myUpdateInfo; }
            set
            {
                myUpdateInfo = value;
                base.RaisePropertyChanged("UpdateInfo");
            }
        }

        public string NodeName { get { return ""; } }

        /// <summary>
        /// Collapsed once the item is analysed, Visible before that.
        /// </summary>
        public Visibility VisibleResults
        {
            get
            {
                if (IsAnylysed)
                    return System.Windows.Visibility.Collapsed;
                else
                    return System.Windows.Visibility.Visible;
            }
        }

        public Visibility VisibleCalculation
        {
            get
            {
                // Stays Collapsed until UpdateVM has run and again after Dispose; otherwise it
                // follows IsAnylysed, the opposite of VisibleResults.
                if (!this.projectIsOpenned)
                    return System.Windows.Visibility.Collapsed;
                if (IsAnylysed)
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Collapsed;
            }
        }

        public string MembersName
        {
            get
            {
                if (sMember != null)
                {

                    StringBuilder builder = new StringBuilder();
                    // Names are joined in the same order that Members lists the items.
                    foreach (GALVENO.StructModel.Structure.IDesignMemberInSubStructure memb in this.sMember.Geometry.RealMembers)
                    {
                        if (memb.DesignMember != null)
                        {
                            foreach (IModelItem modelItem in memb.DesignMember.Members)
                            {
                                builder.Append(modelItem.Name.ToString());
                                builder.Append(", ");
                            }
                        }

                    }
                    // Removes the final ", " separator. Example: names B1 and B2 give "B1, B2";
                    // with no names the builder stays empty and an empty string is returned.
                    if (builder.Length > 2)
                        builder.Remove(builder.Length - 2, 2);
                    return builder.ToString();
                }
                return members;
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                // Raises the notification only when the value actually changes.
                if (name != value)
                {
                    name = value;
                    base.RaisePropertyChanged("Name");
                }
            }


        }

        internal void StartAnalysis()
        {
            // Marking the item analysed switches the results and calculation visibility through
            // the IsAnylysed setter.
            IsAnylysed = true;
        }

        private void OpenIdeaProject()
        {
        }


        private static void ExtraxtToDir(ref SyneLin.IdeaProject.IdeaProject ideaProject, string projectFileName,
            string projectWorkingDir)
        {
        }

        public string Date
        {
            get { return date; }
            set
            {
                date = value;
                base.RaisePropertyChanged("Date");
            }
        }


        public int DesignCode { get; set; }

        public IModelItem ModelItem
        {
            // The wrapped sub-structure itself serves as the model item.
            get { return sMember; }
        }

        public object UserData { get; set; }

        public string FileName
        {
            // Reads as empty and ignores writes.
            get { return ""; }
            set { }

        }

        public bool IsIOMInMKP_OK
        {
            get { return isIOMInMKP_OK; }
            set
            {
                isIOMInMKP_OK = value;
                // Notifies the image property that depends on this flag, not the flag itself.
                base.RaisePropertyChanged("IsIOMInMKP_OKFlag");
            }
        }

        public string GetSelectionFileName()
        {
            // Always empty for a sub-structure item.
            return string.Empty;
        }

        public void Dispose()
        {
            if (projTempDir != null || projTempDir != String.Empty)
            {
                //include part cleanup
                try
                {
                    // Deletion is recursive; any exception is caught and dropped, so the cleanup
                    // below still runs.
                    if (Directory.Exists(projTempDir))
                        Directory.Delete(projTempDir, true);
                }
                catch (Exception ex)
                {

                }
            }
            // Dispose only resets fields, so calling it again just repeats these resets.
            myResults.Clear();
            this._MiniatureApp = null;
            projectIsOpenned = false;
        }
    }
}
