/*
 * Keeps a catalog of templates in a Perst database file: an index of template records keyed by
 * GUID, a keyword index that maps each keyword to a list of template GUIDs, and a tree of folder
 * nodes. The template, manifest and thumbnail files themselves sit in the database file's
 * directory. Most public methods open storage lazily through Load, which creates the root object
 * on first use, moves records whose folder is missing into a recovery folder, and starts a file
 * observer. Read methods wrap their work in cooperative thread transactions and add a matching
 * observer lock; write methods start no transaction of their own, while BeginTransaction opens an
 * exclusive one and EndTransaction commits it and closes storage, so the next call reopens the
 * file. Import, Export and RecoverDamagedIndexes move data through an XML install file plus copied
 * files, and an observed change to the database file closes storage and raises DBDataChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;

using Perst;

using SyneLin.Templates;
using GALVENO.Common.Tools;
using SyneLin.TemplateFileManager.Service.DataContract;
using SyneLin.TemplateFileManager.Service;

using LTools = SyneLin.LTools;

namespace SyneLin.TemplateFileManager.Model.Perst
{
    /// <summary>
    /// Handles the communication with Perst database file
    /// </summary>
    internal class IndexTools : IIndexTools, IDisposable
    {
        /// <summary>
        /// Fixed ID of the "#RECOVERY" folder node. RepairTree and RecoverDamagedIndexes both use
        /// it, so records moved there on different runs end up in the same node rather than in
        /// duplicates.
        /// </summary>
        static Guid recoveryTreeItemID = new Guid("2D87860C-2D80-4F47-A9D8-5C8D2FAF8E3B");

        /// <summary>
        /// Path of the database file. Its directory also holds every template, manifest and
        /// thumbnail file that the index records name.
        /// </summary>
        string dbFileName;
        /// <summary>
        /// Opened by Load and closed by Close. It is null until the first Load and again after
        /// Dispose.
        /// </summary>
        Storage storage;
        /// <summary>
        /// Root object of the storage. It is reassigned on every Load, so references to it are only
        /// valid until the next Close.
        /// </summary>
        TemplateFilesDatabase db;
        /// <summary>
        /// True between a successful Load and the next Close. Guarded methods call Load when it is
        /// false, so a Close, including the one inside EndTransaction, just makes the next call
        /// reopen the file.
        /// </summary>
        bool loaded = false;
        /// <summary>
        /// Set only while BeginTransaction's exclusive transaction is open. It blocks a second
        /// BeginTransaction or OpenExclusiveMode, and it makes Close roll back first.
        /// </summary>
        bool locked = false;
        /// <summary>
        /// Rebuilt by each Load from the new storage and the database directory. It creates the
        /// persistent records and tree nodes.
        /// </summary>
        ModelItemsFactory factory;
        /// <summary>
        /// Created on the first successful Load and kept across Close/Load cycles. The read methods
        /// add and remove a transaction lock on it around each access.
        /// </summary>
        DatabaseFileObserver dbFileObserver;
        /// <summary>
        /// Holds the text of the most recent failure. It is never reset on success, so
        /// GetLastErrorMsg can return a message left by an earlier call.
        /// </summary>
        string lastErrorMsg = String.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbFileName">Perst database file name</param>
        public IndexTools(string dbFileName)
        {
            // Only stores the path; the first call that needs storage opens it.
            this.dbFileName = dbFileName;
        }

        /// <summary>
        /// Raised from OnDbFileChanged after storage has been closed, so handlers that read again
        /// get a freshly loaded file.
        /// </summary>
        public event EventHandler DBDataChanged;

        #region IIndexTools implementation

        /// <summary>
        /// Copies the template described by a manifest into the database directory, then adds an
        /// index record and its keywords. It returns false when Load fails, the manifest cannot be
        /// read, a file name has a directory part, or the record ID is already in the index.
        /// </summary>
        public bool InsertTemplate(string templateManifestFileName, Guid treeItemID, Guid templateID)
        {
            if (!loaded)
                if (!Load())
                    return false;

            //Deserialize manifest
            SyneLin.Templates.TemplateFileManifest manifest;
            // The manifest stream is opened outside the try block in DeserializeManifest, so a
            // missing file throws out of this method; only an XML error becomes a false return.
            if (!DeserializeManifest(templateManifestFileName, out manifest))
                return false;
            // Rejecting names that carry directory parts keeps every Path.Combine below inside the
            // database directory.
            if (manifest == null || !HasPlainFileNames(manifest))
            {
                lastErrorMsg = String.Format("Invalid format of manifest file: {0}", templateManifestFileName);
                return false;
            }

            string dbFileDir = Path.GetDirectoryName(dbFileName);
            string srcTemplateDir = Path.GetDirectoryName(templateManifestFileName);
            string sourceManifestFile = Path.GetFileName(templateManifestFileName);

            //rename file if it is needed
            if (File.Exists(Path.Combine(dbFileDir, manifest.TemplateFileName)))
            {
                // Runs when a template of the same name already exists. The loop counts up from 1
                // until no "<name>(n)<ext><manifest ext>" file exists; for example, with "a.tpl"
                // and "a(1).tpl.manifest" present, n becomes 2 and the names become "a(2).tpl" and
                // "thumb(2).png".
                string destTemplateFileName = Path.Combine(dbFileDir, Path.GetFileNameWithoutExtension(manifest.TemplateFileName));
                string fileExt = Path.GetExtension(manifest.TemplateFileName);
                string fileManifestExt = Path.GetExtension(sourceManifestFile);
                int fileIndex = 0;
                do
                {
                    fileIndex++;
                }
                while (File.Exists(String.Format("{0}({1}){2}{3}", destTemplateFileName, fileIndex, fileExt, fileManifestExt)));
                // The original names are kept so that the copies below still read the source files
                // under their unsuffixed names.
                string oldIndexTemplateFile = manifest.TemplateFileName;
                string oldIndexThumbnailFile = manifest.ThumbnailFileName;
                manifest.TemplateFileName = String.Format("{0}({1}){2}", Path.GetFileNameWithoutExtension(manifest.TemplateFileName), fileIndex, Path.GetExtension(manifest.TemplateFileName));
                manifest.ThumbnailFileName = String.Format("{0}({1}){2}", Path.GetFileNameWithoutExtension(manifest.ThumbnailFileName), fileIndex, Path.GetExtension(manifest.ThumbnailFileName));
                // The manifest is written rather than copied because its file names changed. The
                // source manifest is left unchanged.
                SerializeManifest(String.Format("{0}({1}){2}{3}", destTemplateFileName, fileIndex, fileExt, fileManifestExt), manifest);
                // CopyFile takes the destination first and the source second. A missing source is
                // skipped without error.
                CopyFile(Path.Combine(dbFileDir, manifest.TemplateFileName), Path.Combine(srcTemplateDir, oldIndexTemplateFile));
                CopyFile(Path.Combine(dbFileDir, manifest.ThumbnailFileName), Path.Combine(srcTemplateDir, oldIndexThumbnailFile));
            }
            else
            {
                // With no clash, all three files are copied under their own names, with overwrite
                // enabled.
                CopyFile(Path.Combine(dbFileDir, sourceManifestFile), Path.Combine(srcTemplateDir, sourceManifestFile));
                CopyFile(Path.Combine(dbFileDir, manifest.TemplateFileName), Path.Combine(srcTemplateDir, manifest.TemplateFileName));
                CopyFile(Path.Combine(dbFileDir, manifest.ThumbnailFileName), Path.Combine(srcTemplateDir, manifest.ThumbnailFileName));
            }

            // Built from the manifest after any renaming, so the record points at the files
            // actually written.
            IndexRecord record = factory.CreateIndexRecord(manifest, treeItemID);
            // A non-empty ID, as passed by Import, keeps the ID from the install file so that
            // later imports find this record. An empty ID keeps the one the factory assigned.
            if (templateID != Guid.Empty)
                record.ID = templateID;
            
            // Put returns false for an existing key. In that case no keywords are added and the
            // method returns false, although the files above were already copied.
            bool dbInsert = db.Index.TemplateFilesIndex.Put(record.ID, record);
            bool result = true;

            if (dbInsert)
            {
                db.Index.TemplateFilesIndex.Modify();
                // Only attributes tagged "KeyWord" are indexed, and each attribute's value becomes
                // one key.
                foreach (SyneLin.Templates.TaggedAttribute item in manifest.TaggedAttributes)
                {
                    // The ternary keeps result false once any keyword call has failed.
                    if (item.Tag == "KeyWord")
                        result = AddKeywordIntoIndex(item.Value, record) ? result : false;
                }
            }

            return result && dbInsert;
        }

        /// <summary>
        /// Evaluates a space-separated query of keywords joined by AND and OR. Example with
        /// a={1,2}, b={2,3}, c={4}: "a AND b OR c" gives workingList {1,2}, then {2}, which OR
        /// flushes to the results, then {4}, which is added at the end, so the results are {2,4}.
        /// </summary>
        public IList<IIndexRecord> GetTemplate(ITemplateRequest request)
        {
            if (!loaded)
                if(!Load())
                    return null;

            // Every path after this point must reach the EndThreadTransaction and
            // RemoveTransactionLock at the end.
            storage.BeginThreadTransaction(TransactionMode.Cooperative);
            dbFileObserver.AddTransactionLock();

            // Split on single spaces, so double spaces produce empty terms, which are looked up
            // like any other keyword.
            string[] terms = request.Request.Split(' ');
            string actionType = "OR";
            List<Guid> resultGuids = new List<Guid>();
            List<Guid> workingList = new List<Guid>();

            foreach(string item in terms)
            {
                // AND stays in effect for each following keyword until an OR appears.
                if (item == "AND")
                {
                    actionType = "AND";
                    continue;
                }

                // OR closes the current group: its matches move to the results and a new group
                // starts.
                if (item == "OR")
                {
                    actionType = "OR";
                    resultGuids.AddRange(workingList);
                    workingList = new List<Guid>();
                    continue;
                }

                // Exact key lookup; null means no template carries this keyword.
                IPersistentList<object> searchedTemplates = db.Index.KeyWordIndex.Get(item);

                //search in the index
                if (searchedTemplates == null)
                {
                    // An unknown keyword under AND empties the group. Under OR it is ignored and
                    // leaves the group as it was.
                    if (actionType == "AND")
                        workingList.Clear();
                    continue;
                }
                else if (actionType == "AND")
                {
                    // Intersection: only entries already in the group survive. The list entries
                    // are stored as object and cast to Guid.
                    IEnumerable<object> commonList = searchedTemplates.Where(x => workingList.Contains((Guid)x));
                    List<Guid> newList = new List<Guid>();
                    foreach(Guid aItem in commonList) 
                    {
                        newList.Add(aItem);
                    }
                    workingList.Clear();
                    workingList.AddRange(newList);
                    continue;
                }
                else
                {
                    // Outside AND, a keyword replaces the group rather than adding to it, so "a b"
                    // returns only b's templates.
                    workingList.Clear();
                    foreach(Guid aItem in searchedTemplates)
                    {
                        workingList.Add(aItem);
                    }
                }
            }

            //Add last item from list
            if (workingList.Any())
                resultGuids.AddRange(workingList);

            // A GUID matched in two OR groups appears twice in resultGuids and so yields the same
            // record twice.
            List<IIndexRecord> result = new List<IIndexRecord>();

            // A blank or whitespace-only request returns every record, whatever the keyword pass
            // found.
            if (String.IsNullOrWhiteSpace(request.Request))
            {
                foreach(IIndexRecord item in db.Index.TemplateFilesIndex)
                {
                    result.Add(item);
                }
            }
            else
            {
                //return items
                foreach (Guid item in resultGuids)
                {
                    // IDs whose record is absent from the index are skipped.
                    IIndexRecord record = db.Index.TemplateFilesIndex.Get(item);
                    if(record != null) 
                        result.Add(record);
                }
            }

            storage.EndThreadTransaction();
            dbFileObserver.RemoveTransactionLock();

            return result;
        }

        /// <summary>
        /// Looks up one record under a cooperative transaction. Import treats a null result as "not
        /// yet in the database".
        /// </summary>
        public IIndexRecord GetTemplate(Guid templateID)
        {
            if (!loaded)
                if (!Load())
                    return null;

            storage.BeginThreadTransaction(TransactionMode.Cooperative);
            dbFileObserver.AddTransactionLock();

            IndexRecord record = db.Index.TemplateFilesIndex.Get(templateID);

            storage.EndThreadTransaction();
            dbFileObserver.RemoveTransactionLock();
            return record;
        }

        /// <summary>
        /// Scans every record linearly. Guid.Empty selects records without a folder, which is where
        /// Import places templates whose folder is missing.
        /// </summary>
        public IList<IIndexRecord> GetTemplatesInFolder(Guid treeItemID)
        {
            if (!loaded)
                if (!Load())
                    return null;

            storage.BeginThreadTransaction(TransactionMode.Cooperative);
            dbFileObserver.AddTransactionLock();

            List<IIndexRecord> result = new List<IIndexRecord>();
            foreach(IIndexRecord item in db.Index.TemplateFilesIndex)
            {
                if (item.TreeItemID == treeItemID)
                    result.Add(item);
            }

            storage.EndThreadTransaction();
            dbFileObserver.RemoveTransactionLock();

            return result;
        }

        /// <summary>
        /// Deletes the record, drops its ID from every keyword list, and moves its three files to
        /// the recycle bin. It does not call Load, so storage must already be open.
        /// </summary>
        public void RemoveTemplate(Guid templateID)
        {
            IndexRecord record = db.Index.TemplateFilesIndex.Get(templateID);

            db.Index.TemplateFilesIndex.Remove(templateID, record);

            // There is no mapping from a template to its keywords, so each keyword list is
            // searched. Removing only the first match is enough because AddKeywordIntoIndex never
            // adds an ID twice to one list; lists left empty stay in the index.
            foreach (IPersistentList<object> item in db.Index.KeyWordIndex)
            {
                object templateEntry = item.FirstOrDefault(x => ((Guid)x).Equals(templateID));
                if (templateEntry != null)
                    item.Remove(templateEntry);
            }

            string dbFileDir = Path.GetDirectoryName(dbFileName);
            // The manifest name is the template file name plus ".manifest", the same convention
            // that Import, Export and recovery use.
            string manifestFile = Path.Combine(dbFileDir, record.FileName + ".manifest");
            string templateFile = Path.Combine(dbFileDir, record.FileName);
            string thumbnailFile = Path.Combine(dbFileDir, record.Thumbnail);

            FileOperationAPIWrapper.MoveToRecycleBin(manifestFile);
            FileOperationAPIWrapper.MoveToRecycleBin(templateFile);
            FileOperationAPIWrapper.MoveToRecycleBin(thumbnailFile);
        }
        
        /// <summary>
        /// Rewrites an existing record from a manifest, stores a CRC of the manifest and re-indexes
        /// its keywords. It copies no files and does not call Load; Import copies the files first
        /// and calls it inside an open storage.
        /// </summary>
        public bool UpdateTemplate(Guid templateID, string templateManifestFileName, Guid treeItemID)
        {
            //Deserialize manifest
            SyneLin.Templates.TemplateFileManifest manifest;
            if (!DeserializeManifest(templateManifestFileName, out manifest))
                return false;
            // Same plain-name rule as InsertTemplate.
            if (manifest != null && !HasPlainFileNames(manifest))
            {
                lastErrorMsg = String.Format("Invalid format of manifest file: {0}", templateManifestFileName);
                return false;
            }

            // The record must already be in the index; Import only calls this after GetTemplate
            // has found it.
            IndexRecord record = db.Index.TemplateFilesIndex.Get(templateID);

            //Update modified keywords
            foreach (IPersistentList<object> item in db.Index.KeyWordIndex)
            {
                // Removing the ID from every keyword list first means that keywords dropped from
                // the manifest disappear; the loop at the end re-adds the current ones.
                object templateEntry = item.FirstOrDefault(x => ((Guid)x).Equals(templateID));
                if (templateEntry != null)
                    item.Remove(templateEntry);
            }

            //compute crc
            LTools.Crc32 crc32 = new LTools.Crc32();
            int crc = 0;
            using (FileStream fs = File.Open(templateManifestFileName, FileMode.Open, FileAccess.Read))
            {
                // The first four bytes of the CRC-32 hash are read as an Int32 in machine byte
                // order.
                crc = BitConverter.ToInt32(crc32.ComputeHash(fs), 0);
            }

            //change values
            record.FileName = manifest.TemplateFileName;
            record.Thumbnail = manifest.ThumbnailFileName;
            record.Name = manifest.Name;
            record.Description = manifest.Description;
            record.TreeItemID = treeItemID;
            record.Crc32 = crc;
            // Marking the record and the index as modified lets the change be written at the next
            // commit.
            record.Modify();

            db.Index.TemplateFilesIndex.Modify();

            bool result = true;
            // dbInsert is fixed at true here, so the result depends only on the keyword additions.
            bool dbInsert = true;

            if (dbInsert)
            {
                db.Index.TemplateFilesIndex.Modify();
                foreach (SyneLin.Templates.TaggedAttribute item in manifest.TaggedAttributes)
                {
                    if (item.Tag == "KeyWord")
                        result = AddKeywordIntoIndex(item.Value, record) ? result : false;
                }
            }

            return result && dbInsert;
        }
        
        #region Tree handling

        /// <summary>
        /// Stores a persistent copy that the factory makes from arg, keyed by arg.ID. The record is
        /// written at the next commit.
        /// </summary>
        public bool InsertTreeNode(ITfmTreeItem arg)
        {
            if (!loaded)
                if (!Load())
                    return false;

            db.Tree.Items.Add(arg.ID, factory.CreateTfmTreeItem(arg));
            db.Tree.Items.Modify();

            return true;
        }

        /// <summary>
        /// Removes only this node. Child nodes and records that point to it are left alone, and on
        /// a later Load RepairTree moves such records to the recovery folder.
        /// </summary>
        public bool RemoveTreeItem(Guid treeItemID)
        {
            if (!loaded)
                if (!Load())
                    return false;

            db.Tree.Items.Remove(treeItemID);
            db.Tree.Items.Modify();

            return true;
        }

        /// <summary>
        /// Copies arg's data into the stored object in place, so the node keeps its persistent
        /// identity and its key. It returns false with a message when the key is absent.
        /// </summary>
        public bool UpdateTreeItem(Guid treeItemID, ITfmTreeItem arg)
        {
            if (!loaded)
                if (!Load())
                    return false;

            ITfmTreeItem currentItem;
            if (!db.Tree.Items.TryGetValue(treeItemID, out currentItem))
            {
                lastErrorMsg = "Tree item not found.";
                return false;
            }
            var currentVersion = currentItem as TfmTreeItem;
            currentVersion.WriteData(arg);
            currentVersion.Modify();
            db.Tree.Items.Modify();

            return true;
        }

        /// <summary>
        /// Returns a snapshot list of the nodes. Unlike the other getters it returns an empty list,
        /// not null, when Load fails.
        /// </summary>
        public IList<ITfmTreeItem> GetFullTree()
        {
            if (!loaded)
                if (!Load())
                    return new List<ITfmTreeItem>();

            storage.BeginThreadTransaction(TransactionMode.Cooperative);
            dbFileObserver.AddTransactionLock();

            List<ITfmTreeItem> retVal = db.Tree.Items.Values.ToList<ITfmTreeItem>();

            storage.EndThreadTransaction();
            dbFileObserver.RemoveTransactionLock();

            return retVal;
        }

        #endregion


        #region Transaction handling

        /// <summary>
        /// Opens the exclusive transaction that writes are meant to run in. A second call while one
        /// is open returns false rather than nesting.
        /// </summary>
        public bool BeginTransaction()
        {
            if (!loaded)
                if (!Load())
                    return false;

            if (locked)
                return false;

            storage.BeginThreadTransaction(TransactionMode.Exclusive);
            locked = true;
            dbFileObserver.AddTransactionLock();

            return true;
        }

        public void EndTransaction()
        {
            if (!loaded)
                return;

            // Cleared before Close so that Close does not roll back the transaction that was just
            // committed.
            locked = false;

            storage.EndThreadTransaction();
            storage.Commit();
            // Closing sets loaded to false, so the next call reopens the file through Load.
            Close();
            dbFileObserver.RemoveTransactionLock();
        }

        /// <summary>
        /// Discards uncommitted changes but leaves storage open and loaded.
        /// </summary>
        public void RollBackTransaction()
        {
            if (!loaded)
                return;

            storage.RollbackThreadTransaction();
            locked = false;
            dbFileObserver.RemoveTransactionLock();
        }

        /// <summary>
        /// Starts an exclusive transaction without setting locked or an observer lock.
        /// CloseExclusiveMode is its counterpart, and Close does not roll it back.
        /// </summary>
        public bool OpenExclusiveMode()
        {
            if (!loaded)
                if (!Load())
                    return false;

            if (locked)
                return false;

            storage.BeginThreadTransaction(TransactionMode.Exclusive);
            
            return true;
        }
        
        /// <summary>
        /// Refuses while locked, so it cannot end a transaction that belongs to BeginTransaction.
        /// </summary>
        public bool CloseExclusiveMode()
        {
            if (!loaded)
                return false;

            if (locked)
                return false;

            storage.EndThreadTransaction();
            
            return true;
        }
        #endregion


        #region Import / Export

        /// <param name="xmlFilename"></param>
        /// <param name="filter">GUIDs of templates to be imported</param>
        public bool Import(string xmlFilename, List<Guid> filter)
        {
            // Reads an install file, adds the tree nodes that are missing, then inserts or
            // replaces each template that passes the filter. A missing file returns false without
            // setting a message.
            if (!File.Exists(xmlFilename))
                return false;

            //Get directory of input xml file
            string xmlDirName = Path.GetDirectoryName(xmlFilename);

            IdeaTemplatesInstallFile installFile;
            XmlSerializer serializer = new XmlSerializer(typeof(IdeaTemplatesInstallFile));
            // The install file is parsed before storage is loaded, so a parse error returns false
            // without opening the database.
            using (FileStream fs = new FileStream(xmlFilename, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    installFile = serializer.Deserialize(fs) as IdeaTemplatesInstallFile;
                }
                catch (Exception ex)
                {
                    fs.Close();
                    lastErrorMsg = String.Format("Error during opening of file: {0} \nReason: {1}", xmlFilename, ex.Message);
                    installFile = null;
                    return false;
                }
            }

            //Open pst
            if (!loaded)
                if (!Load())
                    return false;

            bool result = true;

            // Nodes are added only when their ID is absent; existing nodes keep their current name
            // and parent.
            foreach (ExpTreeItem item in installFile.Tree)
            {
                ITfmTreeItem atItem;
                db.Tree.Items.TryGetValue(item.ID, out atItem);
                var arg = new Service.DataContract.TreeNodeArg
                {
                    ID = item.ID,
                    ParentNodeID = item.ParentID,
                    Name = item.Name,
                    IsReadOnly = false
                };
                if (atItem == null)
                    result = InsertTreeNode(arg) ? result : false;
            }

            foreach (ExpTemplate item in installFile.Template)
            {
                // A null or empty filter imports every template; otherwise only the listed IDs are
                // imported.
                if (filter == null || !filter.Any() || filter.Contains(item.ID))
                {
                    ITfmTreeItem atItem;
                    db.Tree.Items.TryGetValue(item.TreeItemID, out atItem);
                    Guid treeItemID = item.TreeItemID;
                    // A template whose folder is neither in the database nor added above gets
                    // Guid.Empty as its folder.
                    if (atItem == null)
                        treeItemID = Guid.Empty;

                    // A bad name is recorded and skipped so that the remaining templates are still
                    // imported.
                    if (!IsPlainFileName(item.FileName))
                    {
                        lastErrorMsg = String.Format("Invalid template file name: {0}", item.FileName);
                        result = false;
                        continue;
                    }

                    // GetTemplate runs its own cooperative transaction and returns null for a new
                    // ID.
                    IIndexRecord atRecord = GetTemplate(item.ID);
                    if (atRecord == null)
                        result = InsertTemplate(Path.Combine(xmlDirName, item.FileName + ".manifest"), treeItemID, item.ID) ? result : false;
                    else
                    {
                        //Remove old data
                        string dbFileDir = Path.GetDirectoryName(dbFileName);
                        // For an existing template, the old files go to the recycle bin first, so
                        // the clash check below only renames against files of other templates.
                        string manifestFile = Path.Combine(dbFileDir, atRecord.FileName + ".manifest");
                        string templateFile = Path.Combine(dbFileDir, atRecord.FileName);
                        string thumbnailFile = Path.Combine(dbFileDir, atRecord.Thumbnail);

                        FileOperationAPIWrapper.MoveToRecycleBin(manifestFile);
                        FileOperationAPIWrapper.MoveToRecycleBin(templateFile);
                        FileOperationAPIWrapper.MoveToRecycleBin(thumbnailFile);

                        string sourceManifesttFile = Path.Combine(xmlDirName, item.FileName + ".manifest");
                        //Deserialize manifest
                        SyneLin.Templates.TemplateFileManifest manifest;
                        // A manifest failure here returns at once and abandons the remaining
                        // templates, whereas the failures above only clear result.
                        if (!DeserializeManifest(sourceManifesttFile, out manifest))
                            return false;
                        if (manifest == null || !HasPlainFileNames(manifest))
                        {
                            lastErrorMsg = String.Format("Invalid format of manifest file: {0}", sourceManifesttFile);
                            return false;
                        }
                        string srcTemplateDir = Path.GetDirectoryName(sourceManifesttFile);
                        string sourceManifestFile = Path.GetFileName(sourceManifesttFile);

                        //rename file if it is needed
                        if (File.Exists(Path.Combine(dbFileDir, manifest.TemplateFileName)))
                        {
                            string destTemplateFileName = Path.Combine(dbFileDir, Path.GetFileNameWithoutExtension(manifest.TemplateFileName));
                            string fileExt = Path.GetExtension(manifest.TemplateFileName);
                            string fileManifestExt = Path.GetExtension(sourceManifestFile);
                            int fileIndex = 0;
                            do
                            {
                                fileIndex++;
                            }
                            while (File.Exists(String.Format("{0}({1}){2}{3}", destTemplateFileName, fileIndex, fileExt, fileManifestExt)));
                            string oldIndexTemplateFile = manifest.TemplateFileName;
                            string oldIndexThumbnailFile = manifest.ThumbnailFileName;
                            manifest.TemplateFileName = String.Format("{0}({1}){2}", Path.GetFileNameWithoutExtension(manifest.TemplateFileName), fileIndex, Path.GetExtension(manifest.TemplateFileName));
                            manifest.ThumbnailFileName = String.Format("{0}({1}){2}", Path.GetFileNameWithoutExtension(manifest.ThumbnailFileName), fileIndex, Path.GetExtension(manifest.ThumbnailFileName));
                            SerializeManifest(String.Format("{0}({1}){2}{3}", destTemplateFileName, fileIndex, fileExt, fileManifestExt), manifest);
                            CopyFile(Path.Combine(dbFileDir, manifest.TemplateFileName), Path.Combine(srcTemplateDir, oldIndexTemplateFile));
                            CopyFile(Path.Combine(dbFileDir, manifest.ThumbnailFileName), Path.Combine(srcTemplateDir, oldIndexThumbnailFile));
                        }
                        else
                        {
                            CopyFile(Path.Combine(dbFileDir, sourceManifestFile), Path.Combine(srcTemplateDir, sourceManifestFile));
                            CopyFile(Path.Combine(dbFileDir, manifest.TemplateFileName), Path.Combine(srcTemplateDir, manifest.TemplateFileName));
                            CopyFile(Path.Combine(dbFileDir, manifest.ThumbnailFileName), Path.Combine(srcTemplateDir, manifest.ThumbnailFileName));
                        }

                        // UpdateTemplate rewrites the record, its keywords and its CRC from the
                        // manifest in the install directory.
                        result = UpdateTemplate(item.ID, Path.Combine(xmlDirName, item.FileName + ".manifest"), treeItemID) ? result : false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Writes an install file that lists the given tree nodes and templates, and copies each
        /// template's manifest, template and thumbnail next to it. An unknown ID returns false with
        /// a message; any exception returns false without one.
        /// </summary>
        public bool Export(string xmlFilename, List<Guid> templates, List<Guid> treeItems)
        {
            string dbFileDir = Path.GetDirectoryName(dbFileName);
            string xmlDirName = Path.GetDirectoryName(xmlFilename);

            if(!loaded)
                if (!Load())
                    return false;
            
            IdeaTemplatesInstallFile installFile = new IdeaTemplatesInstallFile();
            bool result = true;
            try
            {
                if (!Directory.Exists(xmlDirName))
                    Directory.CreateDirectory(xmlDirName);

                foreach (Guid item in treeItems)
                {
                    // Guid.Empty stands for "no folder" and is never exported as a node.
                    if (!item.Equals(Guid.Empty))
                    {
                        ITfmTreeItem atNode;
                        db.Tree.Items.TryGetValue(item, out atNode);
                        if (atNode == null)
                        {
                            lastErrorMsg = "Exported tree item not found in database.";
                            return false;
                        }
                        ExpTreeItem expItem = new ExpTreeItem();
                        expItem.ID = atNode.ID;
                        expItem.ParentID = atNode.ParentNodeID;
                        expItem.Name = atNode.Name;
                        installFile.Tree.Add(expItem);
                    }
                }

                foreach (Guid item in templates)
                {
                    IIndexRecord atRecord = GetTemplate(item);
                    if (atRecord == null)
                    {
                        lastErrorMsg = "Exported template not found in database.";
                        return false;
                    }
                    ExpTemplate expItem = new ExpTemplate();
                    expItem.ID = item;
                    expItem.FileName = atRecord.FileName;
                    expItem.TreeItemID = atRecord.TreeItemID;
                    installFile.Template.Add(expItem);

                    // Files are copied as each template is listed, so a failure later on leaves
                    // copied files without an XML file.
                    CopyFile(Path.Combine(xmlDirName, atRecord.FileName + ".manifest"), Path.Combine(dbFileDir, atRecord.FileName + ".manifest"));
                    CopyFile(Path.Combine(xmlDirName, atRecord.FileName), Path.Combine(dbFileDir, atRecord.FileName));
                    CopyFile(Path.Combine(xmlDirName, atRecord.Thumbnail), Path.Combine(dbFileDir, atRecord.Thumbnail));
                }

                //Serialize xml

                XmlSerializer serializer = new XmlSerializer(typeof(IdeaTemplatesInstallFile));

                // Written in UTF-16, overwriting any existing file.
                using (TextWriter textWriter = new StreamWriter(xmlFilename, false, System.Text.Encoding.Unicode))
                {
                    serializer.Serialize(textWriter, installFile);
                }
            }
            catch
            {
                return false;
            }

            return result;
        }

        /// <summary>
        /// Exports everything: every tree key and every record ID are collected and passed to the
        /// full Export.
        /// </summary>
        public bool Export(string xmlFilename)
        {
            if (!loaded)
                if (!Load())
                    return false;

            List<Guid> templates = new List<Guid>();
            List<Guid> treeItems = new List<Guid>();
            foreach(var item in db.Tree.Items)
            {
                treeItems.Add(item.Key);
            }
            foreach (IIndexRecord item in db.Index.TemplateFilesIndex)
            {
                templates.Add(item.ID);
            }

            return Export(xmlFilename, templates, treeItems);
        }

        /// <param name="xmlFilename"></param>
        /// <param name="filter">GUIDs of templates to be imported</param>
        /// <param name="version"></param>
        public bool InstallDB(string xmlFilename, List<Guid> filter, int version)
        {
            // The version is set on the root only after a successful import.
            if (Import(xmlFilename, filter))
            {
                db.InstallFileVersion = version;
                return true;
            }
            return false;
        }


        public int GetInstalledVersion()
        {
            if (!loaded)
                if (!Load())
                    return -1;

            // Returns -1 when the database cannot be opened.
            return db.InstallFileVersion;
        }

        /// <summary>
        /// Rebuilds all indexes. It moves every template's files and an install file into a fresh
        /// "Recovery" folder, clears the database, and imports the folder back. BeginTransaction
        /// comes first and also loads storage.
        /// </summary>
        public bool RecoverDamagedIndexes()
        {
            //Open pst
            BeginTransaction();
            if (!loaded)
                if (!Load())
                    return false;

            string dbFileDir = Path.GetDirectoryName(dbFileName);
            string recoveryDir = Path.Combine(dbFileDir, "Recovery");

            string xmlFile = "recovery.xml";

            if (!Directory.Exists(recoveryDir))
                Directory.CreateDirectory(recoveryDir);
            else
            {
                // The folder is deleted and recreated so that files from an earlier run cannot be
                // imported again.
                Directory.Delete(recoveryDir, true);
                Directory.CreateDirectory(recoveryDir);
            }

            IdeaTemplatesInstallFile installFile = new IdeaTemplatesInstallFile();

            foreach(ITfmTreeItem item in db.Tree.Items.Values)
            {
                ExpTreeItem expItem = new ExpTreeItem();
                expItem.ID = item.ID;
                expItem.ParentID = item.ParentNodeID;
                expItem.Name = item.Name;
                installFile.Tree.Add(expItem);
            }

            try
            {
                // Each template is listed and its three files are copied to the recovery folder
                // and then deleted from the database directory, so a later scan of that directory
                // only sees files that have not been moved.
                foreach (IIndexRecord item in db.Index.TemplateFilesIndex)
                {
                    ExpTemplate expItem = new ExpTemplate();
                    expItem.ID = item.ID;
                    expItem.FileName = item.FileName;
                    expItem.TreeItemID = item.TreeItemID;
                    installFile.Template.Add(expItem);

                    CopyFile(Path.Combine(recoveryDir, item.FileName + ".manifest"), Path.Combine(dbFileDir, item.FileName + ".manifest"));
                    CopyFile(Path.Combine(recoveryDir, item.FileName), Path.Combine(dbFileDir, item.FileName));
                    CopyFile(Path.Combine(recoveryDir, item.Thumbnail), Path.Combine(dbFileDir, item.Thumbnail));

                    File.Delete(Path.Combine(dbFileDir, item.FileName + ".manifest"));
                    File.Delete(Path.Combine(dbFileDir, item.Thumbnail));
                    File.Delete(Path.Combine(dbFileDir, item.FileName));
                }
            }
            catch (Exception)
            {
                // Runs when reading the index or moving files throws. Manifests still in the
                // database directory are then adopted into a "#RECOVERY" node, each under a new
                // GUID.
                ExpTreeItem expItemRecoveryTree = new ExpTreeItem();
                expItemRecoveryTree.ID = recoveryTreeItemID;
                expItemRecoveryTree.ParentID = Guid.Empty;
                expItemRecoveryTree.Name = "#RECOVERY";
                installFile.Tree.Add(expItemRecoveryTree);

                string[] manifestFiles = Directory.GetFiles(dbFileDir, "*.manifest");
                foreach (string manifestFile in manifestFiles)
                {
                    string templateFile = Path.GetFileNameWithoutExtension(manifestFile);
                    // For "a.tpl.manifest", templateFile is "a.tpl" and fullTemplateFile is "a",
                    // and all three names are copied and then deleted.
                    string fullTemplateFile = Path.GetFileNameWithoutExtension(templateFile);
                    if (!installFile.Template.Any(tmp => tmp.FileName == manifestFile))
                    {
                        ExpTemplate expItem = new ExpTemplate();
                        expItem.ID = Guid.NewGuid();
                        expItem.FileName = templateFile;
                        expItem.TreeItemID = expItemRecoveryTree.ID;
                        installFile.Template.Add(expItem);

                        CopyFile(Path.Combine(recoveryDir, templateFile + ".manifest"), Path.Combine(dbFileDir, templateFile + ".manifest"));
                        CopyFile(Path.Combine(recoveryDir, templateFile), Path.Combine(dbFileDir, templateFile));
                        CopyFile(Path.Combine(recoveryDir, fullTemplateFile), Path.Combine(dbFileDir, fullTemplateFile));

                        File.Delete(Path.Combine(dbFileDir, templateFile + ".manifest"));
                        File.Delete(Path.Combine(dbFileDir, templateFile));
                        File.Delete(Path.Combine(dbFileDir, fullTemplateFile));
                    }
                }
            }

            //Serialize xml
            XmlSerializer serializer = new XmlSerializer(typeof(IdeaTemplatesInstallFile));

            using (TextWriter textWriter = new StreamWriter(Path.Combine(recoveryDir, xmlFile), false, System.Text.Encoding.Unicode))
            {
                serializer.Serialize(textWriter, installFile);
            }

            // All three collections are emptied and the root is stored, so the import below starts
            // from an empty database.
            db.Tree.Items.Clear();
            db.Index.KeyWordIndex.Clear();
            db.Index.TemplateFilesIndex.Clear();
            db.Store();
            // Commits the cleared state and closes storage. BeginTransaction then reopens it
            // through Load, whose RepairTree finds no records to move.
            EndTransaction();
            Close();
            BeginTransaction();

            // A null filter brings back every template under its listed ID, reading the files from
            // the recovery folder. Its result is not checked, and the method returns true.
            Import(Path.Combine(recoveryDir, xmlFile), null);
            db.Store();
            EndTransaction();

            return true;
        }

        #endregion

        /// <summary>
        /// Rolls back an open BeginTransaction before closing, so uncommitted changes are discarded
        /// rather than written. The storage object is kept, and the next Load replaces it.
        /// </summary>
        public void Close()
        {
            if (storage != null && storage.IsOpened())
            {
                if (locked)
                    RollBackTransaction();

                storage.Close();
                loaded = false;
            }
        }


        public string GetLastErrorMsg()
        {
            return lastErrorMsg;
        }

        #endregion

        #region HelpFunctions

        private bool Load()
        {
            // Creates the database directory if it is missing so that Open can create the file.
            string fileDir = Path.GetDirectoryName(dbFileName);
            if (!Directory.Exists(fileDir))
                Directory.CreateDirectory(fileDir);

            try
            {
                storage = StorageFactory.Instance.CreateStorage();

                Hashtable properties = new Hashtable();
                // Enables Perst's multi-client mode and its alternative B-tree implementation.
                properties.Add("perst.multiclient.support", true);
                properties.Add("perst.alternative.btree", true);

                storage.SetProperties(properties);
                // 32 * 1024 * 1024 = 33554432 bytes, passed as the page pool size.
                storage.Open(dbFileName, 32 * 1024 * 1024L);

                // The exclusive transaction covers creating the root and RepairTree, which may
                // both write.
                storage.BeginThreadTransaction(TransactionMode.Exclusive);

                // A new, empty file has no root, so the database object is created once here.
                if (storage.Root == null)
                {
                    storage.Root = new TemplateFilesDatabase(storage);
                }
                db = storage.Root as TemplateFilesDatabase;
                factory = new ModelItemsFactory(storage, fileDir);
                // Set before RepairTree. Any exception below still resets it, and Load returns
                // false with the exception's message.
                loaded = true;
                RepairTree();
                storage.EndThreadTransaction();

                // The observer is created only once and survives later Close/Load cycles.
                if(dbFileObserver == null)
                    InitializeObserver(dbFileName);
            }
            catch(Exception ex)
            {
                loaded = false;
                lastErrorMsg = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves every record that names a folder missing from the tree into the recovery folder.
        /// Records with Guid.Empty are left alone. The recovery node is added at most once, and
        /// only if it is absent; for example, two orphaned records add one node and both get its
        /// ID.
        /// </summary>
        private void RepairTree()
        {
            TfmTreeItem recoveryItem = new TfmTreeItem(storage);
            recoveryItem.WriteData(recoveryTreeItemID, Guid.Empty, "#RECOVERY", true);
            bool createItem = false;

            foreach (IndexRecord item in db.Index.TemplateFilesIndex)
            {
                if (item.TreeItemID != Guid.Empty && !db.Tree.Items.ContainsKey(item.TreeItemID))
                {
                    //Create recovery tree item
                    if (!createItem)
                    {
                        if (!db.Tree.Items.ContainsKey(recoveryTreeItemID))
                        {
                            db.Tree.Items.Add(recoveryItem.ID, recoveryItem);
                            // The node is added to the tree's item collection, and db.Tree is
                            // marked modified.
                            db.Tree.Modify();
                        }
                            
                        createItem = true;
                    }

                    //Change
                    item.TreeItemID = recoveryTreeItemID;

                    //Save changed record
                    item.Modify();

                }
            }
        }

        /// <summary>
        /// Null or empty names count as plain, since CopyFile skips them. Any name with a directory
        /// part differs from its Path.GetFileName: "sub\a.tpl" yields "a.tpl" and is rejected,
        /// while "a.tpl" passes.
        /// </summary>
        private static bool IsPlainFileName(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
                return true;
            return fileName != "." && fileName != ".." && Path.GetFileName(fileName) == fileName;
        }

        private static bool HasPlainFileNames(TemplateFileManifest manifest)
        {
            return IsPlainFileName(manifest.TemplateFileName) && IsPlainFileName(manifest.ThumbnailFileName);
        }

        /// <summary>
        /// Destination comes first and source second. An empty argument or a missing source is
        /// skipped silently, and an existing destination is overwritten.
        /// </summary>
        private void CopyFile(string destination, string source)
        {
            if (!String.IsNullOrEmpty(destination) && !String.IsNullOrEmpty(source))
                if(File.Exists(source))
                    File.Copy(source, destination, true);
        }

        /// <summary>
        /// Adds the record's ID to the keyword's list, creating and storing a scalable list the
        /// first time a keyword appears. The linear scan keeps each ID at most once per list, which
        /// RemoveTemplate relies on. It returns true on every path.
        /// </summary>
        private bool AddKeywordIntoIndex(string keyword, IIndexRecord record)
        {
            IPersistentList<object> indexedTemplates = db.Index.KeyWordIndex.Get(keyword);

            if (indexedTemplates == null)
            {
                indexedTemplates = storage.CreateScalableList<object>();
                db.Index.KeyWordIndex.Put(keyword, indexedTemplates);
                db.Index.KeyWordIndex.Modify();
            }

            //Add template into list in index
            bool found = false;
            foreach (object guid in indexedTemplates)
            {
                if (Object.Equals((Guid)guid, record.ID))
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                indexedTemplates.Add(record.ID);
                indexedTemplates.Modify();
            }

            return true;
        }

        private bool DeserializeManifest(string templateManifestFileName, out TemplateFileManifest manifest)
        {
            XmlSerializer s = new XmlSerializer(typeof(TemplateFileManifest));

            // The stream is opened outside the try block, so a missing file throws to the caller;
            // only deserialization errors set the message and return false.
            using (FileStream fs = new FileStream(templateManifestFileName, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    manifest = s.Deserialize(fs) as TemplateFileManifest;
                }
                catch (Exception ex)
                {
                    fs.Close();
                    lastErrorMsg = String.Format("Error during opening of manifest file: {0} \nReason: {1}", templateManifestFileName, ex.Message);
                    manifest = null;
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Writes the manifest in UTF-16, overwriting any existing file. It returns true on every
        /// path that does not throw.
        /// </summary>
        private bool SerializeManifest(string templateManifestFileName, TemplateFileManifest manifest)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TemplateFileManifest));

            using (TextWriter textWriter = new StreamWriter(templateManifestFileName, false, System.Text.Encoding.Unicode))
            {
                serializer.Serialize(textWriter, manifest);
            }
            return true;
        }

        #endregion

        #region Observer

        /// <summary>
        /// Subscribes OnDbFileChanged to the observer's Changed event for this database file.
        /// </summary>
        private void InitializeObserver(string dbFileName)
        {
            string fileDir = Path.GetDirectoryName(dbFileName);

            dbFileObserver = new DatabaseFileObserver();
            dbFileObserver.InitializeObserver(dbFileName);
            dbFileObserver.Changed += OnDbFileChanged;
        }

        /// <summary>
        /// Closes storage so the next call reloads the file, then waits one second before notifying
        /// handlers.
        /// </summary>
        void OnDbFileChanged(object sender, System.IO.FileSystemEventArgs e)
        {
            Close();
            System.Threading.Thread.Sleep(1000);
            OnDBDataChanged(null);
        }

        /// <summary>
        /// Does nothing when there are no subscribers; the name argument is not passed on.
        /// </summary>
        void OnDBDataChanged(string name)
        {
            if (DBDataChanged != null)
                DBDataChanged(this, new EventArgs());
        }


        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose of this instance of the object.</summary>
        public void Dispose()
        {
            Dispose(true);
        }

        private bool disposed = false;

        /// <summary>
        /// Closes storage, rolling back any open BeginTransaction, then detaches and disposes the
        /// observer. Calls after the first one do nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    Close();
                    if (dbFileObserver != null)
                    {
                        // Removing a handler through a new delegate instance works because
                        // delegate removal matches on target and method.
                        dbFileObserver.Changed -= new FileSystemEventHandler(OnDbFileChanged);
                        dbFileObserver.Dispose();
                        dbFileObserver = null;
                    }
                    storage = null;
                }
            }
            disposed = true;
        }

        #endregion
    }
}
