using GALVENO.StructModel.Structure;
using Redux;

namespace PrideZa.Store.Actions
{
	/// <summary>
	/// Sent when design group is changed in model (common parameters, rename...)
	/// </summary>
	public class EditConDesignGroupAction : IAction
    {
		/// <summary>
		/// Carries the group as given, so the reducer sees the changed instance and does not have
		/// to look it up again.
		/// </summary>
		public EditConDesignGroupAction(IConDesignGroup conDesignGroup)
		{
			ModifiedConDesignGroup = conDesignGroup;
		}

		public IConDesignGroup ModifiedConDesignGroup { get; private set; }
	}
}
