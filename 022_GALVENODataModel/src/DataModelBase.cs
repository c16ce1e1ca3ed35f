using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Diagnostics;

namespace GALVENO.DataModel
{
	/// <summary>
	/// DataModelBase The abstract class of all data models.
	///
	///
	///
	/// It is used for store all model data. System's data or user's data (system objects+user objects)
	///
	/// It implements system for Data model changes tracking. Changes to the model can be
	///
	/// Added, Updated and Removed.
	///
	/// </summary>
	public abstract class DataModelBase : IDataModel, IDisposable
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("types.scene3d.datamodelbase");
		private bool disposed;

		public event EventHandler DataModelCreated;

		public event EventHandler DataModelDeleted;

		public event EventHandler DataModelUpdated;

		public event EventHandler DataModelVisiblityChanged;

		/// <summary>
		/// dataCollection holds every element of the model. The three pending lists hold changes
		/// until Notify reports and clears them.
		/// </summary>
		private List<IModelItem> dataCollection;
		private List<IModelItem> dataModelVisibilityList;

		public long CountDataElements => dataCollection.Count;

		public List<IModelItem> DataCollection => dataCollection;

		public List<IModelItem> NewDataList { get; set; }

		public List<IModelItem> DeletedDataList { get; set; }

		public List<IModelItem> ModifiedDataList { get; set; }

		protected DataModelBase()
		{
			dataCollection = new List<IModelItem>();
			NewDataList = new List<IModelItem>();
			DeletedDataList = new List<IModelItem>();
			ModifiedDataList = new List<IModelItem>();

			dataModelVisibilityList = new List<IModelItem>();
		}

		/// <summary>
		/// Adds the data element.
		/// The data element is added in the data model.
		/// </summary>
		/// <param name="dataElement">
		/// The model item.
		/// </param>
		public void AddDataElement(IModelItem dataElement)
		{
			// Null is not rejected here. An element already in the collection is still queued as
			// new, so the next Notify raises DataModelCreated for it again.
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
		/// Removes the data element.
		/// The data element is marked for removing to data model.
		/// </summary>
		/// <param name="dataElement">
		/// The model item.
		/// </param>
		public bool RemoveDataElement(IModelItem dataElement)
		{
			// Only queues the removal. The element stays in DataCollection until Notify runs
			// RemoveDataModel. Returns false only for null.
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
		/// Notify all the data - the updated, new and deleted data.
		/// All changes are processed and data list is cleared.
		/// </summary>
		public void Notify()
		{
			try
			{
				ideaLogger.LogDebug("Notify.");
				// Deletions are reported and applied before creations, so an element removed and
				// added in one batch ends up back in the collection. Deleted handlers still find
				// their elements in DataCollection.
				if (DeletedDataList.Count > 0)
				{
					OnDataModelDeleted();
					RemoveDataModel();
				}

				if (NewDataList.Count > 0)
				{
					OnDataModelCreated();

					// Puts back queued elements that the removal step above may have taken out of
					// the collection.
					AddDataElements(NewDataList);
				}

				if (ModifiedDataList.Count > 0)
				{
					OnDataModelModified();
				}

				// Skipped when a handler throws. The pending lists are then kept and reported
				// again on the next Notify.
				ClearDataList();
			}
			catch (Exception e)
			{
				ideaLogger.LogWarning("Notify failed", e);
			}
		}

		public void AddDataElements(IEnumerable<IModelItem> dataElements)
		{
			if (dataElements != null)
			{
				// Except yields distinct elements, so duplicates in the input are added once.
				var newListElementForCollection = dataElements.Except(dataCollection);
				dataCollection.AddRange(newListElementForCollection);
				var newListElementForNotify = dataElements.Except(this.NewDataList);
				NewDataList.AddRange(newListElementForNotify);
			}
		}

		public void AddDataElements(ICollection<IModelItem> dataElements)
		{
			if (dataElements != null)
			{
				var newListElementForCollection = dataElements.Except(dataCollection);
				dataCollection.AddRange(newListElementForCollection);
				var newListElementForNotify = dataElements.Except(this.NewDataList);
				NewDataList.AddRange(newListElementForNotify);
			}
		}

		/// <summary>
		/// Notify to visibility.
		/// Notifies the model visibility.
		/// </summary>
		/// <param name="dataElements">
		/// ICollection<IModelItem> A collection of model items whoes visibility will be changed.
		/// </param>
		/// <param name="visible">
		/// bool Visibility value.
		/// </param>
		public void NotifyToVisibility(List<IModelItem> dataElements, bool visible)
		{
			if (dataElements != null)
			{
				// The list is filled only for the event and cleared right after, so handlers must
				// copy the sender list if they keep it.
				var newListElementForNotify = dataElements.Except(dataModelVisibilityList);
				dataModelVisibilityList.AddRange(newListElementForNotify);

				OnChangeDataModelVisibility(visible);

				dataModelVisibilityList.Clear();
			}
		}

		/// <summary>
		/// Removes the data elements.
		/// Marks all data elements for removing from the data model.
		/// </summary>
		/// <param name="dataElements">
		/// The collection of model items.
		/// </param>
		public bool RemoveDataElements(List<IModelItem> dataElements)
		{
			if (dataElements != null)
			{
				var newListDataElementForNotify = dataElements.Except(DeletedDataList);
				DeletedDataList.AddRange(newListDataElementForNotify);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Updates the data element.
		/// Marks the element in data model as modified.
		/// </summary>
		/// <param name="dataElement">
		/// The model item.
		/// </param>
		public bool UpdateDataElement(IModelItem dataElement)
		{
			if (dataElement != null)
			{
				// Also puts the element into DataCollection without queuing it as new, so no
				// DataModelCreated is raised for it.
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

		/// <summary>
		/// Updates the data elements.
		/// Marks the collection of model items as modified.
		/// </summary>
		/// <param name="dataElements">
		/// ICollection`1 The collection of data elements.
		/// </param>
		public bool UpdateDataElements(List<IModelItem> dataElements)
		{
			if (dataElements != null)
			{
				var newListElementForNotify = dataElements.Except(ModifiedDataList);
				ModifiedDataList.AddRange(newListElementForNotify);
				var newListElementForCollection = dataElements.Except(dataCollection);
				dataCollection.AddRange(newListElementForCollection);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Clears the data list.
		/// Deletes all data lists (New, Deleted and Modified).
		/// </summary>
		public void ClearDataList()
		{
			NewDataList.Clear();
			DeletedDataList.Clear();
			ModifiedDataList.Clear();
		}

		/// <summary>
		/// Linked results for the modelItem
		/// </summary>
		/// <param name="modelItem">
		///  Item from the model
		/// </param>
		/// <returns>
		/// Linked items
		/// </returns>
		public IList<IModelItem> GetLinkedObjects(IModelItem modelItem)
		{
			// Always returns a new empty list.
			IList<IModelItem> result = new List<IModelItem>();

			return result;
		}

		/// <summary>
		/// Removes data model - From the the collection for deleting.
		/// This method removes all data found in the DeletedDataList from the data collection.
		/// </summary>
		protected void RemoveDataModel()
		{
			// List.Remove drops the first match only. The add methods keep the collection free of
			// duplicates.
			foreach (IModelItem data in DeletedDataList)
			{
				this.dataCollection.Remove(data);
			}
		}

		protected void OnDataModelCreated()
		{
			// The sender is the pending list itself and the args are null. The list is cleared
			// after Notify, so handlers must copy it to keep it.
			DataModelCreated?.Invoke(this.NewDataList, null);
		}

		protected void OnDataModelModified()
		{
			DataModelUpdated?.Invoke(this.ModifiedDataList, null);
		}

		protected void OnDataModelDeleted()
		{
			DataModelDeleted?.Invoke(this.DeletedDataList, null);
		}

		protected void OnChangeDataModelVisibility(bool visible)
		{
			this.DataModelVisiblityChanged?.Invoke(dataModelVisibilityList, new DataModelEventArgs() { Visible = visible });
		}

		public void Dispose()
		{
			this.Dispose(true);

			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					// After disposal all lists are null, so any further member call throws
					// NullReferenceException. A second Dispose does nothing.
					dataCollection.Clear();
					dataCollection = null;

					dataModelVisibilityList.Clear();
					dataModelVisibilityList = null;

					if (this.NewDataList != null)
					{
						this.NewDataList.Clear();
						this.NewDataList = null;
					}

					if (this.DeletedDataList != null)
					{
						this.DeletedDataList.Clear();
						this.DeletedDataList = null;
					}

					if (this.ModifiedDataList != null)
					{
						this.ModifiedDataList.Clear();
						this.ModifiedDataList = null;
					}
				}

				this.disposed = true;
			}
		}
	}
}
