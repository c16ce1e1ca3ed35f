/*
 * Connects the connection-export feature to the host plug-in framework, with ConnectionExportVM as
 * its view-model controller. The constructor copies the web-service pipe and the item-selection
 * manager from the parent container into the plug-in's own container. InitializeHeaderTasks sets
 * the header, adds the task list and maps the DAL interface to ConnectionExportDal. Entering and
 * leaving the plug-in also notify the view-model controller.
 */
using System;
using System.Collections.Generic;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.Common.PlugIn.AdapterUI;
using Unity;

namespace SyneLin.BimToConnections.Client
{
	public class ConnectionExportPlugin : PlugInControllerWithAdapterUI<ConnectionExportVM>
	{
		#region Public constructor

		public ConnectionExportPlugin(IUnityContainer parent) : base(parent)
		{
			// The pipe is optional and only copied when the parent has one, whereas the selection
			// manager is resolved unconditionally.
			if (parent.IsRegistered<IWsPipe>())
			{
				IWsPipe wsPipe = parent.Resolve<IWsPipe>();
				PluginContainer.RegisterInstance(wsPipe, LFTmanager(true));
			}
			IItemSelectionsManager iism = parent.Resolve<IItemSelectionsManager>();
			PluginContainer.RegisterInstance(iism, LFTmanager(true));
			AdapterId = PluginAdapterID.Concrete.ToString();
		}

		public override void FilterItemsApplicable(IEnumerable<ModelItemIdentifier> items, Action<IEnumerable<ModelItemIdentifier>> callback)
		{
			// When no controller exists yet, the request is dropped and the callback is not
			// invoked.
			myVMController?.FilterItemsApplicable(items, callback);
		}

		#endregion

		#region Protected Methods
		protected override void InitializeHeaderTasks()
		{
			myName = Client.Properties.Resources.ConPluginHeaderCaption;
			myToolTip = Client.Properties.Resources.ConPluginHeaderTT;
			myTasks.Add(new PlugInTaskBase()
			{
				ID = ConnectionExportTasks.ConnectionList.ToString(),
				Text = Client.Properties.Resources.JointsCaption,
				ToolTip = Client.Properties.Resources.JointsCaptionTT,
				Layout = PlugIn.Framework.TypeLayout.Wide
			});
			// Registering the mapping lets the container construct ConnectionExportDal wherever
			// IConnectionExportDal is requested.
			PluginContainer.RegisterType<IConnectionExportDal, ConnectionExportDal>();
		}

		protected override void ChangeActualTask(IPlugInTask oldTask, IPlugInTask newTask, Action<bool> callback)
		{
			base.ChangeActualTask(oldTask, newTask, callback);
		}

		protected override void EnterPlugIn(bool first, IPlugInTask newTask, Action<bool> callback)
		{
			base.EnterPlugIn(first, newTask, (b) =>
			{
				// The controller is entered after the base finishes entering, whatever the result
				// b was, and before the caller gets that result.
				myVMController.EnterPlugin();
				callback?.Invoke(b);
			});
		}

		protected override void LeavePlugIn(IPlugInTask oldTask, Action<bool> callback)
		{
			// The controller leaves first, while the base plug-in state is still intact.
			myVMController?.LeavePlugin();

			base.LeavePlugIn(oldTask, callback);
		}
        #endregion
    }
}
