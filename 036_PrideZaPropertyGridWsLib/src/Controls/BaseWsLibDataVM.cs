/*
 * Hosts a lazily built library item view model for a wrapped library data object and keeps the two
 * in sync in both directions. Reading LibItem creates the VM type through its constructor and
 * registers OnResult as the change callback. Rewrites pushed from the wrapper go through GoRefresh
 * or Refresh. Edits that come back through OnResult are stored in the wrapper and committed by
 * CommitData, inside an undo transaction when the resolved service supports one, and through the
 * data recorder when one is resolved. The flags bRefresh and bUserEdit keep a rewrite from echoing
 * back as an edit, and keep a user edit from being overwritten at once.
 */
using System;
using System.Collections.Generic;
using Prism.Unity;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.Common.UndoRedo;
using SyneLin.WsBase;
using SyneLin.WsLib;
using SyneLin.WsLib.PlugIn;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using Unity;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public class BaseWsLibDataVM<T, VM> : DiViewModel<WsLibDataWr<T>>
		 where T : WsLibData, new()
		where VM : WsLibDataLibItemVM
	{
		/// <summary>
		/// Stays null until the Initialize callback in InitializeLibItem runs, and is set to null
		/// again after disposal.
		/// </summary>
		protected VM myLibVM;

		/// <summary>
		/// Set just before each RewriteData so that the OnResult call caused by that rewrite is
		/// skipped once.
		/// </summary>
		private bool bRefresh;
		/// <summary>
		/// Set by OnResult when a user edit is stored, so that the next Refresh leaves the item
		/// alone and only clears the flag.
		/// </summary>
		private bool bUserEdit;
		private IWrDataRecorder myRecorder;
		private string myRecorderID;

		[InjectionConstructor]
		public BaseWsLibDataVM (IUnityContainer container) :
			base (container)
		{
			RecorderCorrectList = null;
		}

		#region Overrides of DiViewModel<WsLibDataWr<T>>

		/// <inheritdoc />
		public override void AfterDelete()
		{
			if (myLibVM != null)
			{
				myLibVM.Dispose();
				myLibVM = null;
			}
		}

		#endregion
			
		public virtual IDalLibModel DalLib { get; set; }

		public List<Tuple<string, int>> RecorderCorrectList { get; set; }

		public string RecorderTransectionID
		{
			get => myRecorderID;
			set
			{
				// The id is kept only when a recorder is registered, so without one the assignment
				// is ignored and CommitData runs without recording.
				if (Container.IsRegistered<IWrDataRecorder>())
				{
					myRecorderID = value;
					myRecorder = Container.Resolve<IWrDataRecorder>();
				}
			}
		}
			
		public VM LibItem
		{
			get
			{
				InitializeLibItem ();
				return myLibVM;
			}
		}

		public void CloseLibItem ()
		{
			if (myLibVM != null)
			{
				myLibVM.Dispose();
				myLibVM = null;
			}
		}

		public void GoRefresh()
		{
			// Unlike Refresh, this always rewrites, even right after a user edit.
			if (myLibVM == null)
				return;
			bRefresh = true;
			myLibVM.RewriteData(Wrapper.LibData);
		}

		public void Refresh()
		{
			if (myLibVM == null)
				return;

			if (!bUserEdit)
			{
				bRefresh = true;
				myLibVM.RewriteData(Wrapper.LibData);
			}
			else
				bUserEdit = false;
		}

		protected virtual void LibItem_BeforeInitialization (VM libItem)
		{
		}

		protected virtual void OnPropertyGridChanged()
		{
		}

		private void CommitData()
		{
			var transaction = Container?.TryResolve<IUrService>() as ITransactionalUrService;

			Guid? id = transaction?.BeginTransaction($"Change data of the {typeof(T).Name}, {typeof(VM).Name}");

			bool isOpened = false;

			// The recorder is opened and saved here only when it was not already open, so an outer
			// caller that opened it keeps control of the save.
			if (myRecorder != null)
			{
				if (myRecorder.IsOpened)
				{
					isOpened = true;
				}

				if (!isOpened)
				{
					myRecorder.Open(myRecorderID);
				}
			}

			Wrapper.CanUpdate();

			if (myRecorder != null && !isOpened)
			{
				myRecorder.Save(false);
			}

			OnPropertyGridChanged();

			// id has a value whenever transaction is not null, because both come from the same
			// resolved service.
			if (transaction != null)
				transaction.CommitTransaction (id.Value);
		}

		private void InitializeLibItem ()
		{
			if (myLibVM == null)
			{
				var pgCreator = Container.Resolve<IPropertyGridCreator> ();
				var numberStepsService = Container.Resolve<IPGNumberStepsService>();

				// The arguments must match the VM constructor in order: DalLib, TypeId, Unit,
				// creator, steps service and a null result callback, which SetCallbackChangedData
				// replaces next.
				var newLibVM = (VM)Activator.CreateInstance(typeof(VM), DalLib, this.Wrapper.TypeId, this.Wrapper.Unit, pgCreator, numberStepsService, null);
				LibItem_BeforeInitialization(newLibVM);
				newLibVM.SetCallbackChangedData(OnResult);
				newLibVM.Initialize(b =>
				{
					// A wrapper that holds no data yet is filled with the item's initial data and
					// committed, so the stored object does not stay empty.
					if (Wrapper.IsEmpty)
					{
						Wrapper.LibData = newLibVM.ActualData;
						this.CommitData();
					}

					myLibVM = newLibVM;
				}, this.Wrapper.LibData);
			}
		}

		private void OnResult(LibItemData d)
		{
			// Reads and clears the flag in one step, so only the first callback after a rewrite is
			// ignored.
			bool jeRefreh = bRefresh;
			bRefresh = false;
			if (!jeRefreh)
			{
				Wrapper.LibData = d;
				bUserEdit = true;

				if (RecorderCorrectList != null && myRecorder != null)
				{
					if (myRecorder != null)
					{
						myRecorder.Open(myRecorderID);
					}
					myRecorder.CorrectData(myRecorderID, RecorderCorrectList, b =>
					{
						// A true result clears bUserEdit so that the next Refresh rewrites the
						// item with the corrected data.
						if (b)
							bUserEdit = false;
						this.CommitData();
						if (myRecorder != null)
						{
							myRecorder.Save(false);
						}
					});
				}
				else
				{
					this.CommitData();
				}
			}
		}
	}
}
