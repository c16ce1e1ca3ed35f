using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Perst;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;

namespace SyneLin.TemplateFileManager.Model.Perst
{
    /// <summary>
    /// Root of the template index database: the index of templates, the folder tree and the
    /// version of the install file it was filled from.
    /// </summary>
    public class TemplateFilesDatabase : Persistent
    {
        public TemplateFilesDatabase()
        {
        }

        public TemplateFilesDatabase(Storage storage)
            : base(storage)
        {
            Index = new TemplateFilesIndexes(storage);
            Tree = new TemplateFilesTree(storage);
        }

        public TemplateFilesIndexes Index;

        public TemplateFilesTree Tree;

        public int InstallFileVersion;
    }

    /// <summary>
    /// Templates by their ID, and the IDs of the templates that carry a keyword.
    /// </summary>
    public class TemplateFilesIndexes : Persistent
    {
        public TemplateFilesIndexes()
        {
        }

        public TemplateFilesIndexes(Storage storage)
            : base(storage)
        {
            TemplateFilesIndex = storage.CreateIndex<Guid, IndexRecord>(true);
            KeyWordIndex = storage.CreateIndex<string, IPersistentList<object>>(true);
        }

        public Index<Guid, IndexRecord> TemplateFilesIndex;

        /// <summary>Keyword -> list of template IDs (boxed Guids).</summary>
        public Index<string, IPersistentList<object>> KeyWordIndex;
    }

    /// <summary>
    /// The folders of the template tree by their ID.
    /// </summary>
    public class TemplateFilesTree : Persistent
    {
        public TemplateFilesTree()
        {
        }

        public TemplateFilesTree(Storage storage)
            : base(storage)
        {
            Items = storage.CreateMap<Guid, ITfmTreeItem>();
        }

        public IPersistentMap<Guid, ITfmTreeItem> Items;
    }

    /// <summary>
    /// A template of the index.
    /// </summary>
    public class IndexRecord : Persistent, IIndexRecord
    {
        public IndexRecord()
        {
        }

        public IndexRecord(Storage storage)
            : base(storage)
        {
        }

        public Guid ID { get; set; }

        public string FileName { get; set; }

        public string Thumbnail { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public Guid TreeItemID { get; set; }

        public int Crc32 { get; set; }

        public TemplateType TypeOfTemplate { get; set; }
    }

    /// <summary>
    /// A folder of the template tree.
    /// </summary>
    public class TfmTreeItem : Persistent, ITfmTreeItem
    {
        public TfmTreeItem()
        {
        }

        public TfmTreeItem(Storage storage)
            : base(storage)
        {
        }

        public Guid ID { get; set; }

        public Guid ParentNodeID { get; set; }

        public string Name { get; set; }

        public bool IsReadOnly { get; set; }

        public void WriteData(ITfmTreeItem source)
        {
            WriteData(source.ID, source.ParentNodeID, source.Name, source.IsReadOnly);
        }

        public void WriteData(Guid id, Guid parentNodeID, string name, bool isReadOnly)
        {
            ID = id;
            ParentNodeID = parentNodeID;
            Name = name;
            IsReadOnly = isReadOnly;
        }
    }

    /// <summary>
    /// Makes the persistent items of the index in its storage; the records of templates whose
    /// manifest lies in the index folder get the checksum of the manifest.
    /// </summary>
    public class ModelItemsFactory
    {
        private readonly Storage storage;
        private readonly string folder;

        public ModelItemsFactory(Storage storage, string folder)
        {
            this.storage = storage;
            this.folder = folder;
        }

        public IndexRecord CreateIndexRecord(TemplateFileManifest manifest, Guid treeItemID)
        {
            var record = new IndexRecord(storage)
            {
                ID = Guid.NewGuid(),
                FileName = manifest.TemplateFileName,
                Thumbnail = manifest.ThumbnailFileName,
                Name = manifest.Name,
                Description = manifest.Description,
                TreeItemID = treeItemID,
            };

            var manifestFile = Path.Combine(folder, manifest.TemplateFileName + ".manifest");
            if (File.Exists(manifestFile))
            {
                using (var stream = File.OpenRead(manifestFile))
                {
                    record.Crc32 = BitConverter.ToInt32(new LTools.Crc32().ComputeHash(stream), 0);
                }
            }

            return record;
        }

        public TfmTreeItem CreateTfmTreeItem(ITfmTreeItem source)
        {
            var item = new TfmTreeItem(storage);
            item.WriteData(source);
            return item;
        }
    }

    /// <summary>
    /// Watches the index file for changes by other processes; while this process holds a
    /// transaction lock its own writes are not reported.
    /// </summary>
    public class DatabaseFileObserver : IDisposable
    {
        private FileSystemWatcher watcher;
        private int transactionLocks;
        private string fileName;
        private Tuple<DateTime, long> ownFileState;

        public event FileSystemEventHandler Changed;

        public void InitializeObserver(string fileName)
        {
            this.fileName = Path.GetFullPath(fileName);
            ownFileState = ReadFileState();
            watcher = new FileSystemWatcher(Path.GetDirectoryName(Path.GetFullPath(fileName)), Path.GetFileName(fileName))
            {
                NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.Size | NotifyFilters.FileName,
            };
            watcher.Changed += OnChanged;
            watcher.EnableRaisingEvents = true;
        }

        public void AddTransactionLock()
        {
            Interlocked.Increment(ref transactionLocks);
        }

        /// <summary>
        /// When the last lock goes, the file's state (time of last write, length) is kept: the
        /// watcher's events for this process's own writes may come after that, and a file still in
        /// that state was not changed by another process.
        /// </summary>
        public void RemoveTransactionLock()
        {
            int left = Interlocked.Decrement(ref transactionLocks);
            if (left < 0)
            {
                Interlocked.Exchange(ref transactionLocks, 0);
            }

            if (left <= 0)
            {
                ownFileState = ReadFileState();
            }
        }

        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            if (Volatile.Read(ref transactionLocks) == 0 && !Equals(ReadFileState(), ownFileState))
            {
                Changed?.Invoke(this, e);
            }
        }

        private Tuple<DateTime, long> ReadFileState()
        {
            var info = new FileInfo(fileName);
            return info.Exists ? Tuple.Create(info.LastWriteTimeUtc, info.Length) : null;
        }

        public void Dispose()
        {
            if (watcher != null)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Changed -= OnChanged;
                watcher.Dispose();
                watcher = null;
            }
        }
    }

    /// <summary>
    /// Install / export file of templates (XML): the folders and the templates, whose files lie
    /// beside it.
    /// </summary>
    [Serializable]
    public class IdeaTemplatesInstallFile
    {
        public IdeaTemplatesInstallFile()
        {
            Tree = new List<ExpTreeItem>();
            Template = new List<ExpTemplate>();
        }

        public List<ExpTreeItem> Tree { get; set; }

        public List<ExpTemplate> Template { get; set; }
    }

    [Serializable]
    public class ExpTreeItem
    {
        [XmlAttribute]
        public Guid ID { get; set; }

        [XmlAttribute]
        public Guid ParentID { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    [Serializable]
    public class ExpTemplate
    {
        [XmlAttribute]
        public Guid ID { get; set; }

        [XmlAttribute]
        public string FileName { get; set; }

        [XmlAttribute]
        public Guid TreeItemID { get; set; }
    }
}
