/*
 * Exposes one connection description to the UI as bindable properties. Each property except
 * IsSelected reads and writes the shared wrapper, then calls the wrapper's CanUpdate and raises a
 * change notification. IsSelected lives only in this view model, so it is not stored in the
 * wrapper. The data-based constructor copies a ConnectionDescriptionData through these same
 * setters, so every copied field also triggers CanUpdate and a notification.
 */
using SyneLin.BimToConnections.Client.Main.W;
using SyneLin.BimToConnections.Data;
using SyneLin.Common.PlugIn;
using SyneLin.WsBase;
using Unity;

namespace SyneLin.BimToConnections.Client
{
	public class ConnectionDescriptionDataVM : DiViewModel<ConnectionDescriptionDataWrapper>
	{
		public ConnectionDescriptionDataVM(IUnityContainer container) : base(container) 
		{
			// New rows start selected, so an item counts as selected until the user clears it.
			IsSelected = true;
		}

		public ConnectionDescriptionDataVM(ConnectionDescriptionData data, IUnityContainer container) : base(container)
		{
			// Assigning through the properties rather than to the wrapper directly keeps CanUpdate
			// and the notification firing for each field, six times in all for one construction.
			Node = data.Node;
			ElementCount = data.ElementCount;
			IsSupport = data.IsSupport;
			DesignMembers = data.DesignMembers;
			NodeName = data.NodeName;
			ConnectionName = data.ConnectionName;
			IsSelected = true;
		}

        public string ConnectionName
        {
            get { return base.Wrapper.ConnectionName; }
            set
            {
				// Write to the wrapper first, so that CanUpdate and any listener reacting to the
				// notification see the new value.
				base.Wrapper.ConnectionName = value;
                base.Wrapper.CanUpdate();
                base.RaisePropertyChanged("ConnectionName");
            }
		}

        public ModelItemIdentifier Node
        {
            get { return base.Wrapper.Node; }
            set
            {
                base.Wrapper.Node = value;
                base.Wrapper.CanUpdate();
                base.RaisePropertyChanged("Node");
            }
        }
        public string NodeName
        {
            get { return base.Wrapper.NodeName; }
            set
            {
                base.Wrapper.NodeName = value;
                base.Wrapper.CanUpdate();
                base.RaisePropertyChanged("NodeName");
            }
        }

        public int ElementCount
        {
            get { return base.Wrapper.ElementCount; }
            set
            {
                base.Wrapper.ElementCount = value;
                base.Wrapper.CanUpdate();
                base.RaisePropertyChanged("ElementCount");
            }
        }

        public bool IsSupport
        {
            get { return base.Wrapper.IsSupport; }
            set
            {
                base.Wrapper.IsSupport = value;
                base.Wrapper.CanUpdate();
                base.RaisePropertyChanged("IsSupport");
            }
        }

        public string DesignMembers
        {
            get { return base.Wrapper.DesignMembers; }
            set
            {
                base.Wrapper.DesignMembers = value;
                base.Wrapper.CanUpdate();
                base.RaisePropertyChanged("DesignMembers");
            }
        }

        /// <summary>
        /// A plain backing field: the selection flag is UI state and is never written to the
        /// wrapper.
        /// </summary>
        bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }
    }
}
