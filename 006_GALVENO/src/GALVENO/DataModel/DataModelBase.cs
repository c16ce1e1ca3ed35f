/*
 * Keeps a model's item collection plus three pending change lists (new, deleted, modified).
 * Callers stage changes with the add, remove and update methods and then call Notify, which raises
 * the deleted, created and updated events in that order and then empties the pending lists.
 * Deleted items leave the main collection only during Notify, after the delete event has fired.
 * Visibility changes skip the staging: NotifyToVisibility raises its event at once. Dispose clears
 * and nulls the lists, so members that touch them cannot be used afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Diagnostics;

namespace GALVENO.DataModel
{
    /// <summary>
    /// Base class for Data model response
    /// </summary>
    public abstract class DataModelBase : IDataModel, IDisposable
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("types.scene3d.datamodelbase");
        
        /// <summary>
        /// Main collection. Items enter it directly when added or updated, but leave it only in
        /// RemoveDataModel during Notify.
        /// </summary>
        private List<IModelItem> dataCollection;

        /// <summary>
        /// Data model create event
        /// </summary>
        public event EventHandler DataModelCreated;

        /// <summary>
        /// Data model remove event
        /// </summary>
        public event EventHandler DataModelDeleted;

        /// <summary>
        /// Data model update event
        /// </summary>
        public event EventHandler DataModelUpdated;

        /// <summary>
        /// Data model visibility changed event
        /// </summary>
        public event EventHandler DataModelVisiblityChanged;


        /// <summary>
        /// Initialize a new instance of <see cref="DataModelBase"/> class
        /// </summary>
        protected DataModelBase()
        {
            // Every list is created here, so the staging methods never check the lists for null.
            dataCollection = new List<IModelItem>();
            NewDataList = new List<IModelItem>();
            DeletedDataList = new List<IModelItem>();
            ModifiedDataList = new List<IModelItem>();
            dataModelVisibilityList = new List<IModelItem>();
        }
        
        #region Public Methods

        /// <summary>
        /// Gets number of data structure elements
        /// </summary>
        public long CountDataElements
        {
            get { return dataCollection.Count; }      
        }

        /// <summary>
        /// Gets collection of data structure elements
        /// </summary>
        public List<IModelItem> DataCollection
        {
            get { return dataCollection; }
        }

        public List<IModelItem> NewDataList { get; set; }

        public List<IModelItem> DeletedDataList { get; set; }
        
        public List<IModelItem> ModifiedDataList { get; set; }

        /// <summary>
        /// Holds items only for the length of one NotifyToVisibility call.
        /// </summary>
        private List<IModelItem> dataModelVisibilityList;
               
        /// <summary>
        /// Add the data element to data model
        /// </summary>
        /// <param name="dataElement">The element to add</param>
        public void AddDataElement(IModelItem dataElement)
        {
            // Contains uses equality, so duplicates are skipped. An item already in the collection
            // is still staged as new if it is not already pending, so the created event can report
            // an item that was present before.
            if (!dataCollection.Contains(dataElement))
            {
                dataCollection.Add(dataElement);                
            }

            if (!NewDataList.Contains(dataElement))
            {
                NewDataList.Add(dataElement);
            }
        }

        /// <summary>
        /// Only stages the item; the main collection is unchanged until Notify. Null returns false
        /// and changes nothing. The result is true even when the item was already staged.
        /// </summary>
        public bool RemoveDataElement(IModelItem dataElement)
        {
            if (dataElement != null)
            {
                if (!DeletedDataList.Contains(dataElement))
                {
                    DeletedDataList.Add(dataElement);
                }
                return true;
            }
            return false;
        }
           
        /// <summary>
        /// Example: an item added and removed in the same batch gets the deleted event and is
        /// dropped from the collection. The created event then still reports it, because
        /// NewDataList is cleared only at the end.
        /// </summary>
        public void Notify()
        {
            try
            {
                ideaLogger.LogDebug("Notify.");

                if (DeletedDataList.Count > 0)
                {
                    OnDataModelDeleted();
                    // Runs after the event so delete handlers can still find the items in
                    // DataCollection.
                    RemoveDataModel();
                }

                if (NewDataList.Count > 0)
                {
                    OnDataModelCreated();
                }

                if (ModifiedDataList.Count > 0)
                {
                    OnDataModelModified();
                }

                // Handlers receive these same list objects as sender, and clearing empties them,
                // so handlers must copy the contents to keep them. If any handler throws, the
                // exception is logged and swallowed, this line is skipped, and the pending lists
                // carry into the next Notify.
                ClearDataList();
            } catch (Exception ex)
            {
                ideaLogger.LogError("Notify failed", ex);
            }

        }

        public void AddDataElements(IEnumerable<IModelItem> dataElements)
        {
            if (dataElements != null)
            {
                // Except yields distinct elements, so duplicates in the input are dropped too. For
                // example, input [a, a, b] with collection [b] adds a once.
                dataCollection.AddRange(dataElements.Except(dataCollection));
                NewDataList.AddRange(dataElements.Except(NewDataList));
            }
        }
        
        /// <summary>
        /// For arguments typed as ICollection, overload resolution picks this overload over the
        /// IEnumerable one.
        /// </summary>
        public void AddDataElements(ICollection<IModelItem> dataElements)
        {
            if (dataElements != null)
            {
                dataCollection.AddRange(dataElements.Except(dataCollection));
                NewDataList.AddRange(dataElements.Except(NewDataList));
            }
        }
        
        public void NotifyToVisibility(List<IModelItem> dataElements, bool visible)
        {
            if (dataElements != null)
            {
                // The items are deduplicated, the event is raised with the flag, and the list is
                // emptied so nothing carries over to the next call.
                dataModelVisibilityList.AddRange(dataElements.Except(dataModelVisibilityList));
                OnChangeDataModelVisibility(visible);
                dataModelVisibilityList.Clear();
            }
        }

        public bool RemoveDataElements(List<IModelItem> dataElements)
        {
            if (dataElements != null)
            {
                DeletedDataList.AddRange(dataElements.Except(DeletedDataList));             
                return true;
            }

            return false;
        }

        /// <summary>
        /// An item missing from the collection is added here but not staged as new, so it is
        /// reported through the updated event rather than the created one.
        /// </summary>
        public bool UpdateDataElement(IModelItem dataElement)
        {
            if (dataElement != null)
            {
                if (!ModifiedDataList.Contains(dataElement))
                {
                    ModifiedDataList.Add(dataElement);
                }
                if (!dataCollection.Contains(dataElement))
                {
                    dataCollection.Add(dataElement);
                }
                return true;
            }

            return false;
        }

        public bool UpdateDataElements(List<IModelItem> dataElements)
        {
            if (dataElements != null)
            {
                ModifiedDataList.AddRange(dataElements.Except(ModifiedDataList));
                dataCollection.AddRange(dataElements.Except(dataCollection)); 
                return true;
            }

            return false;
        }
       
        /// <summary>
        /// Leaves DataCollection untouched. Calling this before Notify discards staged changes, so
        /// pending deletions never leave the collection.
        /// </summary>
        public void ClearDataList()
        {
            NewDataList.Clear();
            DeletedDataList.Clear();
            ModifiedDataList.Clear();
        }

        public IList<IModelItem> GetLinkedObjects(IModelItem modelItem)
        {
            var result = new List<IModelItem>();
            return result;
        }
        
        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Remove data from data model
        /// </summary>
        protected void RemoveDataModel()
        {
            // Each entry removes its first equal occurrence. Entries not in the collection are
            // ignored because List.Remove just returns false.
            foreach (var dataItem in DeletedDataList)
            {
                dataCollection.Remove(dataItem);
            }
        }

        /// <summary>
        /// Raise the event for creating data
        /// </summary>
        protected void OnDataModelCreated()
        {
            // The delegate is copied to a local so the null check and the call see the same value
            // even if the last handler unsubscribes in between. The pending list is passed as
            // sender with null event args.
            var handler = DataModelCreated;
            if (handler != null)
            {
                handler(NewDataList, null);
            }
        }

        /// <summary>
        /// Raise the event for modifying data
        /// </summary>
        protected void OnDataModelModified()
        {
            var handler = DataModelUpdated;
            if (handler != null)
            {
                handler(ModifiedDataList, null);
            }
        }
        
        /// <summary>
        /// Raise the event for delting data
        /// </summary>
        protected void OnDataModelDeleted()
        {
            var handler = DataModelDeleted;
            if (handler != null)
            {
                handler(DeletedDataList, null);
            }
        }

        /// <summary>
        /// Raise the event for changing data model displayed visibility
        /// </summary>
        /// <param name="visible"></param>
        protected void OnChangeDataModelVisibility(bool visible)
        {
            var handler = DataModelVisiblityChanged;
            if (handler != null)
            {
                // This is the only event that passes arguments; handlers read the flag by casting
                // to DataModelEventArgs.
                handler(dataModelVisibilityList, new DataModelEventArgs() { Visible = visible });
            }
        }

        #endregion Protected Methods
        
        #region IDisposable

        /// <summary>
        /// Flag for IDisposable
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// Suppressing finalization is the standard dispose pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!disposed)
            {
                if (disposing)
                {
                    // Remove data collection

                    
                    dataCollection.Clear();
                    dataCollection = null;
                    dataModelVisibilityList.Clear();
                    dataModelVisibilityList = null;

                    // These lists have public setters and may already be null, so they are
                    // checked; the two private lists are not.
                    if (NewDataList != null)
                    {
                        NewDataList.Clear();
                        NewDataList = null;
                    }

                    

                    if(DeletedDataList != null)
                    {
                        DeletedDataList.Clear();
                        DeletedDataList = null;
                    } 
                    
                    if(ModifiedDataList != null)
                    {
                        ModifiedDataList.Clear();
                        ModifiedDataList = null;
                    }
                }

                disposed = true;
            }
        }
        
        #endregion IDisposable      
    }

    /// <summary>
    /// Carries the visible flag for DataModelVisiblityChanged.
    /// </summary>
    public class DataModelEventArgs : EventArgs
    {
        public bool Visible { get; set; }
    }
}
