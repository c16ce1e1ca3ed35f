/*
 * Wraps one design item for display. Its Id, Name and IsParametric are read live from the wrapped
 * item, while the picture and tooltip are fixed when the object is constructed.
 */
using System;
using PrideZa.ConDesignProposer.Common;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	public class ConnectionDesignItemViewModel : IConnectionDesignItemViewModel
	{
		public IConDesignItem ConnectionDesignItem { get; }

		public Guid Id => ConnectionDesignItem.ConDesignItemId;

		public string Name => ConnectionDesignItem.Name;

		public bool IsParametric => ConnectionDesignItem.IsParametric;

		public byte[] Picture { get; }

		public string Tooltip { get; }

		public ConnectionDesignItemViewModel(IConDesignItem connectionDesignItem, byte[] picture, string tooltip)
		{
			ConnectionDesignItem = connectionDesignItem;
			Picture = picture;
			Tooltip = tooltip;
		}
	}
}
