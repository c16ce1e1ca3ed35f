using System;
using System.Collections.Generic;
using SyneLin.Templates;

namespace SyneLin.TemplateFileManager.Service
{
    /// <summary>
    /// A template as the index lists it: the template file, its thumbnail, name, description, the
    /// folder of the tree it is in and the checksum of its manifest.
    /// </summary>
    public interface IIndexRecord
    {
        Guid ID { get; set; }

        string FileName { get; set; }

        string Thumbnail { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        Guid TreeItemID { get; set; }

        int Crc32 { get; set; }

        Model.TemplateType TypeOfTemplate { get; set; }
    }

    /// <summary>
    /// A folder of the template tree; Guid.Empty as parent is the root.
    /// </summary>
    public interface ITfmTreeItem
    {
        Guid ID { get; set; }

        Guid ParentNodeID { get; set; }

        string Name { get; set; }

        bool IsReadOnly { get; set; }
    }

    /// <summary>
    /// The template index of a template folder: templates found by keyword, the folder tree,
    /// transactions, and import / export of templates with their files.
    /// </summary>
    public interface IIndexTools : IDisposable
    {
        /// <summary>Raised when another process changed the index file.</summary>
        event EventHandler DBDataChanged;

        bool InsertTemplate(string templateManifestFileName, Guid treeItemID, Guid templateID);

        IList<IIndexRecord> GetTemplate(ITemplateRequest request);

        IIndexRecord GetTemplate(Guid templateID);

        IList<IIndexRecord> GetTemplatesInFolder(Guid treeItemID);

        void RemoveTemplate(Guid templateID);

        bool UpdateTemplate(Guid templateID, string templateManifestFileName, Guid treeItemID);

        bool InsertTreeNode(ITfmTreeItem arg);

        bool RemoveTreeItem(Guid treeItemID);

        bool UpdateTreeItem(Guid treeItemID, ITfmTreeItem arg);

        IList<ITfmTreeItem> GetFullTree();

        bool BeginTransaction();

        void EndTransaction();

        void RollBackTransaction();

        bool OpenExclusiveMode();

        bool CloseExclusiveMode();

        bool Import(string xmlFilename, List<Guid> filter);

        bool Export(string xmlFilename, List<Guid> templates, List<Guid> treeItems);

        bool Export(string xmlFilename);

        bool InstallDB(string xmlFilename, List<Guid> filter, int version);

        int GetInstalledVersion();

        bool RecoverDamagedIndexes();

        void Close();

        string GetLastErrorMsg();
    }
}

namespace SyneLin.TemplateFileManager.Service.DataContract
{
    /// <summary>
    /// A folder of the template tree as a caller gives it to the index.
    /// </summary>
    public class TreeNodeArg : ITfmTreeItem
    {
        public Guid ID { get; set; }

        public Guid ParentNodeID { get; set; }

        public string Name { get; set; }

        public bool IsReadOnly { get; set; }
    }
}
