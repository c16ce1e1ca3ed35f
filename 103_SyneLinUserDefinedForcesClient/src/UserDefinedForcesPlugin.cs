/*
 * Hooks the user-defined forces module into the host plugin framework. PluginFactory adds one
 * UserDefinedForcesPlugin per plugin manager. The plugin copies shared services from the parent
 * container into its own, declares its single task and registers the service DAL type. Entering
 * and leaving the plugin, as well as live-update filtering, forward to the view-model controller.
 */
using System.Collections.Generic;
using SyneLin.UserDefinedForces.Client.Main;
using System;
using Unity;
using System.Linq;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.WsBase;
using System.Windows.Controls;
using SyneLin.UserDefinedForces.Client.UI;
using SyneLin.Common.PlugIn.AdapterUI;
using SyneLin.PlugIn.Framework.Elements;

namespace SyneLin.UserDefinedForces.Client
{
    public class PluginFactory : IPluginModule
    {
        private IUnityContainer container;

        public PluginFactory(IUnityContainer container)
        {
            this.container = container;
        }

        public void CreatePluginsForProject(IProjectInfo projectInfo, IWsPluginManager pluginManager)
        {
            // Skips adding when a UserDefinedForcesPlugin is already present, so repeated calls
            // leave a single instance.
            if (!pluginManager.Plugins.Any(p => p is UserDefinedForcesPlugin))
            {
                pluginManager.Add(typeof(UserDefinedForcesPlugin), type => new UserDefinedForcesPlugin(container));
            }
        }
    }

    public class UserDefinedForcesPlugin : PlugInControllerWithAdapterUI<MainVM>
    {
        public UserDefinedForcesPlugin(IUnityContainer parent)
            : base(parent)
        {
            // The pipe is copied into the plugin container only when the parent has one. The
            // selection manager, by contrast, is resolved unconditionally.
            if (parent.IsRegistered<IWsPipe>())
            {
                IWsPipe pipe = parent.Resolve<IWsPipe>();
                this.PluginContainer.RegisterInstance<IWsPipe>(pipe, LFTmanager());
            }

            IItemSelectionsManager itemManager = parent.Resolve<IItemSelectionsManager>();
            this.PluginContainer.RegisterInstance<IItemSelectionsManager>(itemManager, LFTmanager());

            AdapterId = PluginAdapterID.BUC.ToString();
        }

        #region Live Update

        public override void FilterItemsApplicable(IEnumerable<ModelItemIdentifier> items, Action<IEnumerable<ModelItemIdentifier>> callback)
        {
            // With no view-model controller the callback is never invoked, so callers cannot rely
            // on getting a reply.
            if (myVMController != null)
            {
                myVMController.FilterItemsApplicable(items, callback);
            }
        }

        #endregion

        protected override void InitializeHeaderTasks()
        {
            myName = Properties.Resources.UDFPluginHeader;
            myToolTip = Properties.Resources.UDFPluginHeaderTT;

            myTasks.Add(new PlugInTaskBase()
            {
                ID = UDFPluginTasks.UserDefinedForcesTask.ToString(),
                Text = Properties.Resources.UserForcesTaskCaption,
                ToolTip = Properties.Resources.UserForcesTaskCaptionTT,
                Layout = PlugIn.Framework.TypeLayout.Full,
            });

            // Lets the plugin container build UserDefinedForcesServiceDAL wherever
            // IUserDefinedForcesServiceDAL is requested.
            PluginContainer.RegisterType<IUserDefinedForcesServiceDAL, UserDefinedForcesServiceDAL>();
        }

        protected override void ChangeActualTask(IPlugInTask oldTask, IPlugInTask newTask, Action<bool> callback)
        {
            base.ChangeActualTask(oldTask, newTask, callback);
        }

        protected override void EnterPlugIn(bool first, IPlugInTask newTask, Action<bool> callback)
        {
            // The controller's EnterPlugin runs after the base has finished entering and before
            // the caller's callback.
            base.EnterPlugIn(first, newTask, b =>
            {
                myVMController.EnterPlugin();
                callback?.Invoke(b);
            });
        }

        protected override void LeavePlugIn(IPlugInTask oldTask, Action<bool> callback)
        {
            // The controller is notified before the base leave logic runs.
            if (myVMController != null)
            {
                myVMController.LeavePlugin();
            }

            base.LeavePlugIn(oldTask, callback);
        }
    }
}
