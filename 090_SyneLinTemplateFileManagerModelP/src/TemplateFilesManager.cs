using System;
using System.Collections.Generic;
using System.IO;
using SyneLin.TemplateFileManager.Model.Perst;
using SyneLin.Templates;

namespace SyneLin.TemplateFileManager.Service
{
    /// <summary>
    /// The template store of one folder as the screens use it: its templates and folder tree from
    /// the index file in the folder, each change written in a transaction of its own.
    /// </summary>
    public interface ITemplateFilesManager
    {
        /// <summary>Raised when another process changed the index file.</summary>
        event EventHandler DBDataChanged;

        string GetRootDirectory();

        IList<ITfmTreeItem> GetTree();

        IList<IIndexRecord> GetTemplate(ITemplateRequest request);

        IIndexRecord GetTemplate(Guid templateID);

        IList<IIndexRecord> GetTemplatesInFolder(Guid treeItemID);

        /// <summary>
        /// Copies the manifest's template and thumbnail into the store and lists the template in
        /// the folder treeItemID; a non-empty templateID is kept as the template's ID.
        /// </summary>
        bool InsertTeplateFile(string templateManifestFileName, Guid treeItemID, Guid templateID);

        bool UpdateTemplate(Guid templateID, string templateManifestFileName, Guid treeItemID);

        void RemoveTemplate(Guid templateID);

        bool InsertTreeItem(ITfmTreeItem item);

        bool UpdateTreeItem(Guid treeItemID, ITfmTreeItem item);

        bool RemoveTreeItem(Guid treeItemID);

        bool Import(string xmlFilename, List<Guid> filter);

        bool Export(string xmlFilename);

        bool Export(string xmlFilename, List<Guid> templates, List<Guid> treeItems);

        bool InstallDB(string xmlFilename, List<Guid> filter, int version);

        int GetInstalledVersion();

        bool CloseExclusiveMode();

        bool RecoveryDamagedIndex();

        string GetLastErrorMsg();
    }

    /// <summary>
    /// The template store of a folder over its index (IndexTools, file TemplateFilesIndex.dbs in
    /// the folder). Instance is the application's store in RootDirectory; a store of another
    /// folder (the picture gallery of a project) is made with the constructor and disposed by its
    /// owner.
    /// </summary>
    public class TemplateFilesManager : ITemplateFilesManager, IDisposable
    {
        public const string IndexFileName = "TemplateFilesIndex.dbs";

        private static TemplateFilesManager instance;

        private readonly string rootDirectory;
        private IIndexTools tools;

        /// <summary>
        /// Folder of the application's store, read when Instance is first used (default: Templates
        /// in the user's application data folder).
        /// </summary>
        public static string RootDirectory { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrideZa", "Templates");

        public static TemplateFilesManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TemplateFilesManager(RootDirectory);
                }

                return instance;
            }
        }

        public TemplateFilesManager(string rootDirectory)
        {
            this.rootDirectory = rootDirectory;
            tools = new IndexTools(Path.Combine(rootDirectory, IndexFileName));
            tools.DBDataChanged += OnDBDataChanged;
        }

        public event EventHandler DBDataChanged;

        public string GetRootDirectory()
        {
            return rootDirectory;
        }

        public IList<ITfmTreeItem> GetTree()
        {
            return tools.GetFullTree() ?? new List<ITfmTreeItem>();
        }

        public IList<IIndexRecord> GetTemplate(ITemplateRequest request)
        {
            return tools.GetTemplate(request) ?? new List<IIndexRecord>();
        }

        public IIndexRecord GetTemplate(Guid templateID)
        {
            return tools.GetTemplate(templateID);
        }

        public IList<IIndexRecord> GetTemplatesInFolder(Guid treeItemID)
        {
            return tools.GetTemplatesInFolder(treeItemID) ?? new List<IIndexRecord>();
        }

        public bool InsertTeplateFile(string templateManifestFileName, Guid treeItemID, Guid templateID)
        {
            return InTransaction(() => tools.InsertTemplate(templateManifestFileName, treeItemID, templateID));
        }

        public bool UpdateTemplate(Guid templateID, string templateManifestFileName, Guid treeItemID)
        {
            return InTransaction(() => tools.UpdateTemplate(templateID, templateManifestFileName, treeItemID));
        }

        public void RemoveTemplate(Guid templateID)
        {
            InTransaction(() =>
            {
                tools.RemoveTemplate(templateID);
                return true;
            });
        }

        public bool InsertTreeItem(ITfmTreeItem item)
        {
            return InTransaction(() => tools.InsertTreeNode(item));
        }

        public bool UpdateTreeItem(Guid treeItemID, ITfmTreeItem item)
        {
            return InTransaction(() => tools.UpdateTreeItem(treeItemID, item));
        }

        public bool RemoveTreeItem(Guid treeItemID)
        {
            return InTransaction(() => tools.RemoveTreeItem(treeItemID));
        }

        public bool Import(string xmlFilename, List<Guid> filter)
        {
            return InTransaction(() => tools.Import(xmlFilename, filter));
        }

        public bool Export(string xmlFilename)
        {
            return tools.Export(xmlFilename);
        }

        public bool Export(string xmlFilename, List<Guid> templates, List<Guid> treeItems)
        {
            return tools.Export(xmlFilename, templates ?? new List<Guid>(), treeItems ?? new List<Guid>());
        }

        public bool InstallDB(string xmlFilename, List<Guid> filter, int version)
        {
            return InTransaction(() => tools.InstallDB(xmlFilename, filter, version));
        }

        public int GetInstalledVersion()
        {
            return tools.GetInstalledVersion();
        }

        public bool CloseExclusiveMode()
        {
            return tools.CloseExclusiveMode();
        }

        /// <summary>Rebuilds the index from the store's files (the index commits on its own).</summary>
        public bool RecoveryDamagedIndex()
        {
            return tools.RecoverDamagedIndexes();
        }

        public string GetLastErrorMsg()
        {
            return tools.GetLastErrorMsg();
        }

        public void Dispose()
        {
            if (tools != null)
            {
                tools.DBDataChanged -= OnDBDataChanged;
                tools.Dispose();
                tools = null;
            }

            if (ReferenceEquals(instance, this))
            {
                instance = null;
            }
        }

        /// <summary>
        /// Runs a change in a write transaction: committed when it succeeds, rolled back (and the
        /// index closed) when it fails or throws. False when the transaction can't be opened.
        /// </summary>
        private bool InTransaction(Func<bool> change)
        {
            if (!tools.BeginTransaction())
            {
                return false;
            }

            bool result = false;
            try
            {
                result = change();
            }
            finally
            {
                if (result)
                {
                    tools.EndTransaction();
                }
                else
                {
                    tools.RollBackTransaction();
                    tools.Close();
                }
            }

            return result;
        }

        private void OnDBDataChanged(object sender, EventArgs e)
        {
            DBDataChanged?.Invoke(this, e);
        }
    }
}
