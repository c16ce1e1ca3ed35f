/*
 * Holds a connection design item and the design set it belongs to, both set once in the
 * constructor and exposed read-only, for display in a property grid.
 */
using PrideZa.ConDesignProposer.Common;

namespace ConDesignBrowserUI.ViewModel
{
	public class ProposePGVM
	{
		private readonly IConDesignItem conDesignItem;

		private readonly IConDesignSet conDesignSet;

		public ProposePGVM(IConDesignItem conDesignItem, IConDesignSet conDesignSet)
		{
			this.conDesignItem = conDesignItem;
			this.conDesignSet = conDesignSet;
		}

		public IConDesignItem ConDesignItem => conDesignItem;

		public IConDesignSet ConDesignSet => conDesignSet;
	}
}
