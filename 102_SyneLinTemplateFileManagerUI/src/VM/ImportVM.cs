/*
 * Lists the templates found in an export folder so the user can choose which ones to import.
 * Initialize marks the model busy and runs CreateTableSource on a pool thread. That method reads
 * the tfm.exp index, loads each template's manifest, and builds one ImportTableItemVM per readable
 * manifest, each with a slash path taken from the exported folder tree. The finished list, the
 * busy flag and the first selection are then published on the UI dispatcher. SelectAllCmd and
 * UnselectAllCmd set IsSelected on every listed item.
 */
using GALVENO.Common;
using SyneLin.TemplateFileManager.Model;
using SyneLin.TemplateFileManager.Model.Perst;
using SyneLin.Templates;
using PrideZa.Mvvm;
using PrideZa.Mvvm.Command;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace SyneLin.TemplateFileManagerUI.VM
{
    internal class ImportVM : NotifyPropertyChangedImpl
    {
        string sourceFolder;

        /// <summary>
        /// CreateTableSource replaces this list wholesale, and the view learns of the new list only
        /// through the TemplateLst notice raised at the end of a successful load.
        /// </summary>
        List<ImportTableItemVM> templateLst = new List<ImportTableItemVM>();
        ImportTableItemVM selectedTemplate;

        string busyContent;
        bool isBusy = false;

        public ImportVM(string sourceFolder)
        {
            this.sourceFolder = sourceFolder;
            SelectAllCmd = new DelegateCommand(SelectAll);
            UnselectAllCmd = new DelegateCommand(UnselectAll);
        }

        public List<ImportTableItemVM> TemplateLst => templateLst;
        public ImportTableItemVM SelectedTemplate { set { selectedTemplate = value; RaisePropertyChanged("SelectedTemplate"); } get { return selectedTemplate; } }

        public bool IsBusy { set { isBusy = value; RaisePropertyChanged("IsBusy"); } get { return isBusy; } }
        public string BusyContent { set { busyContent = value; RaisePropertyChanged("BusyContent"); } get { return busyContent; } }

        public System.Windows.Input.ICommand SelectAllCmd { get; set; }
        public System.Windows.Input.ICommand UnselectAllCmd { get; set; }

        private void SelectAll()
        {
            if (TemplateLst != null)
            {
                foreach (var item in TemplateLst)
                    item.IsSelected = true;
            }
        }

        private void UnselectAll()
        {
            if (TemplateLst != null)
            {
                foreach (var item in TemplateLst)
                    item.IsSelected = false;
            }
        }

        /// <summary>
        /// Only deserialization errors become a false result with a null manifest. Opening the
        /// stream sits outside the try, so the caller checks File.Exists first.
        /// </summary>
        private bool DeserializeManifest(string templateManifestFileName, out TemplateFileManifest manifest)
        {
            var serializer = new XmlSerializer(typeof(TemplateFileManifest));
            using (FileStream fs = new FileStream(templateManifestFileName, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    manifest = (TemplateFileManifest)serializer.Deserialize(fs);
                }
                catch // invalid manifest file
                {
                    fs.Close();
                    manifest = null;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the path from the root down by recursing through ParentID until Guid.Empty, which
        /// contributes an empty string. For node B whose parent A has an empty ParentID, the result
        /// is "/A/B". An ID missing from installData.Tree yields "Path not found" for that branch,
        /// e.g. "Path not found/B".
        /// </summary>
        private string CreatePathOfTree(System.Guid treeID, IdeaTemplatesInstallFile installData)
        {
            if(treeID == System.Guid.Empty)
            {
                return "";
            }

            ExpTreeItem treeNode = installData.Tree.FirstOrDefault(x => x.ID == treeID);
            if (treeNode != null)
            { 
                return CreatePathOfTree(treeNode.ParentID, installData) + "/" + treeNode.Name;
            }
            return "Path not found"; 
        }

        public delegate void CreateData();

        /// <summary>
        /// IsBusy is set before the task starts, so the busy indicator shows while loading runs off
        /// the UI thread.
        /// </summary>
        public void Initialize()
        {
            this.BusyContent = SyneLin.TemplateFileManagerUI.Properties.Resources.Loading;
            this.IsBusy = true;
            CreateData cd = this.CreateTableSource;
            System.Threading.Tasks.Task.Run(new System.Action(cd));
        }

        private void CreateTableSource()
        {
            templateLst = new List<ImportTableItemVM>();
            IdeaTemplatesInstallFile installData;

            var serializer = new XmlSerializer(typeof(IdeaTemplatesInstallFile));
            string exportFileName = Path.Combine(sourceFolder, "tfm.exp");
            // With no tfm.exp, the list stays empty and only the busy flag is cleared; TemplateLst
            // is not announced again.
            if (!File.Exists(exportFileName))
            {
                IsBusy = false;
                return;
            }
            using (FileStream fs = new FileStream(exportFileName, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    installData = (IdeaTemplatesInstallFile)serializer.Deserialize(fs);
                }
                catch // invalid export file
                {
                    fs.Close();
                    installData = null;
                    IsBusy = false;
                    return;
                }
            }

            // Templates whose manifest file is missing or cannot be parsed are skipped silently,
            // so the list can be shorter than installData.Template.
            foreach (var template in installData.Template)
            {
                string templateManifestFileName = Path.Combine(sourceFolder, template.FileName + ".manifest");
                TemplateFileManifest manifest;

                if (File.Exists(templateManifestFileName) && DeserializeManifest(templateManifestFileName, out manifest))
                { 
                    if (manifest != null)
                    {
                        templateLst.Add(new ImportTableItemVM(sourceFolder, CreatePathOfTree(template.TreeItemID, installData), manifest, template.ID));
                    }
                }
            }

            // The final updates go through the dispatcher so that the bindings for IsBusy,
            // TemplateLst and SelectedTemplate change on the UI thread. SelectedTemplate becomes
            // null when nothing was loaded.
            Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() =>
            {
                IsBusy = false;
                RaisePropertyChanged("TemplateLst");
                SelectedTemplate = TemplateLst.FirstOrDefault();
            }));
        }
    }

   
}
