/*
 * Holds the client-side editable model for user-defined forces: two wrapper dictionaries, one for
 * load cases and one for force records. Both are registered with the base recorder and filled from
 * the data passed to InitializeData. Each edit method wraps its changes between Recorder.Open,
 * using a transaction ID from TaskTable, and Recorder.Save. The RecorderOpened flag, set through
 * SetRecorderOpened, lets a caller keep one transaction open across several calls.
 * AddUserDefinedForcesItems and UpdateUserDefinedForcesItem then skip their own Open and Save,
 * while the other edit methods open and save regardless of the flag.
 */
using System.Collections.Generic;

using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.UserDefinedForces.Service.Data;
using SyneLin.UserDefinedForces.Service;
using SyneLin.UserDefinedForces.Client.Main;

namespace SyneLin.UserDefinedForces.Client
{
	internal class MainWrapper : WrDataRecorder<UserDefinedForcesData>, IMainWrapper
	{
		public MainWrapper(IUrService ur, IDalWsDataRecorder dr)
			: base(ur, dr)
		{
			LoadCases = new DiWrapperDictionary<LoadCaseData, LoadCaseDataWr>(Context, null, TypeIdent.LoadCases.ToString(), true);
			UserDefinedForces = new DiWrapperDictionary<UserDefinedForcesDataItem, Main.UserDefinedForcesDataItemWr>(Context, null, TypeIdent.UserDefinedForcesDataItem.ToString(), true);

			RegistreWrapperCollection(LoadCases);
			RegistreWrapperCollection(UserDefinedForces);

			// Starts with no caller-held transaction, so the methods that check this flag open
			// their own.
			this.RecorderOpened = false;
		}

		public override void InitializeData(UserDefinedForcesData dataInput)
		{
			// Base initialization runs first; then both dictionaries are pointed at the
			// collections of the new data.
			base.InitializeData(dataInput);

			LoadCases.UpdateSource(dataInput.LoadCasesCollection);
			UserDefinedForces.UpdateSource(dataInput.UserDefinedForcesCollection);
		}

		public DiWrapperDictionary<LoadCaseData, LoadCaseDataWr> LoadCases { get; private set; }
		public DiWrapperDictionary<UserDefinedForcesDataItem, Main.UserDefinedForcesDataItemWr> UserDefinedForces { get; private set; }

		public bool RecorderOpened { get; set; }

		/// <summary>
		/// Opening starts a transaction that later flag-checking calls join; closing saves it.
		/// </summary>
		public void SetRecorderOpened(bool value, TaskIdent ident, string name)
		{
			if (value)
				this.Recorder.Open(TaskTable.TransactionID(ident, "name"));
			else
				this.Recorder.Save(false);

			this.RecorderOpened = value;
		}

		public int AddUserDefinedForcesItem(IDiWrapper pattern)
		{
			this.Recorder.Open(TaskTable.TransactionID(TaskIdent.UserDefinedForces, "AddItem"));

			int retval;

			// A null pattern adds a new blank item; otherwise the pattern is copied into a new
			// item.
			if (pattern == null)
			{
				retval = this.UserDefinedForces.AddItem(null);
			}
			else
			{
				retval = this.UserDefinedForces.CopyItem(pattern);
			}

			this.Recorder.Save(false);

			return retval;
		}

		public IList<int> AddUserDefinedForcesItems(IDiWrapper pattern, int count)
		{
			// A count below one returns null rather than an empty list.
			if (count < 1)
				return null;

            if (RecorderOpened == false)
                this.Recorder.Open(TaskTable.TransactionID(TaskIdent.UserDefinedForces, "AddItems"));

            int retval;

			List<int> retvalList = new List<int>();

			for (int i = 0; i < count; i++)
			{
				if (pattern == null)
				{
					retval = this.UserDefinedForces.AddItem(null);
				}
				else
				{
					// With a pattern, each new item is copied from a wrapper over a clone of the
					// pattern whose six force components are zeroed. Member, load case and X
					// therefore carry over, but the forces start at zero.
					var includeObjectPreview = new UserDefinedForcesDataItemWr(null);
					includeObjectPreview.Initialize(pattern.CloneSource(), 0);

					includeObjectPreview.N	= 0;
					includeObjectPreview.Vy	= 0;
					includeObjectPreview.Vz	= 0;
					includeObjectPreview.Mx = 0;
					includeObjectPreview.My = 0;
					includeObjectPreview.Mz = 0;

					retval = this.UserDefinedForces.CopyItem(includeObjectPreview);
				}

				retvalList.Add(retval);
			}

            if (RecorderOpened == false)
                this.Recorder.Save(false);

            return retvalList;
		}

		public bool DeleteUserForcesItems(IList<int> deleteItems, IDiWrapper clearItem)
		{
			// Returns false with nothing recorded only when there is nothing to delete and also no
			// item to clear.
			if ((deleteItems == null) || (deleteItems.Count < 1))
			{
				if(clearItem == null)
				return false;
			}

			this.Recorder.Open(TaskTable.TransactionID(TaskIdent.UserDefinedForces, "DeleteAllItem"));

			if (deleteItems != null)
			{
				// Walks the list from last to first. IDs that GetAt cannot resolve are skipped.
				for (int i = deleteItems.Count - 1; i >= 0; i--)
				{
					UserDefinedForcesDataItemWr wi = this.UserDefinedForces.GetAt(deleteItems[i]);
					if (wi != null)
						this.UserDefinedForces.DeleteItem(wi);
				}
			}

			// The cleared item keeps its member and load case but has X and every force component
			// set to zero.
			if (clearItem != null)
			{
				(clearItem as Main.UserDefinedForcesDataItemWr).X = 0;

				(clearItem as Main.UserDefinedForcesDataItemWr).N = 0;
				(clearItem as Main.UserDefinedForcesDataItemWr).Vy = 0;
				(clearItem as Main.UserDefinedForcesDataItemWr).Vz = 0;

				(clearItem as Main.UserDefinedForcesDataItemWr).Mx = 0;
				(clearItem as Main.UserDefinedForcesDataItemWr).My = 0;
				(clearItem as Main.UserDefinedForcesDataItemWr).Mz = 0;

				(clearItem as Main.UserDefinedForcesDataItemWr).CanUpdate();
			}

			this.Recorder.Save(false);

			return true;
		}

		public void RemoveUserDefinedForcesItem(int itemId)
		{
			this.Recorder.Open(TaskTable.TransactionID(TaskIdent.UserDefinedForces, "DeleteItem"));

			UserDefinedForcesDataItemWr wi = this.UserDefinedForces.GetAt(itemId);
			if (wi != null)
				this.UserDefinedForces.DeleteItem(wi);

			this.Recorder.Save(false);
		}

		public void UpdateUserDefinedForcesItem(int itemId, UserDefinedForcesDataItem data)
		{
            if (RecorderOpened == false)
                this.Recorder.Open(TaskTable.TransactionID(TaskIdent.UserDefinedForces, "UpdateItem"));

            UserDefinedForcesDataItemWr wi = this.UserDefinedForces.GetAt(itemId);
			// Copies every editable field from data into the wrapper, each setter flagging a
			// change, then calls CanUpdate once at the end.
			wi.MemberID	= data.MemberID;
			wi.MemberName = data.MemberName;

			wi.LoadCaseID = data.LoadCaseID;
			wi.X = data.X;

			wi.N = data.N;
			wi.Vy = data.Vy;
			wi.Vz = data.Vz;
			
			wi.Mx = data.Mx;
			wi.My = data.My;
			wi.Mz = data.Mz;

			wi.CanUpdate();

            if (RecorderOpened == false)
                this.Recorder.Save(false);
		}
		
	}
}
