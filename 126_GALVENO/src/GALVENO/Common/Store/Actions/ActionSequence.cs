using System.Collections.Generic;
using Redux;

namespace GALVENO.Common.Store.Actions
{
	/// <summary>
	/// Several actions dispatched as one; the reducers apply them in order, each on the state the
	/// one before left.
	/// </summary>
	public class ActionSequence : List<IAction>, IAction
	{
		public ActionSequence()
		{
		}

		public ActionSequence(IEnumerable<IAction> actions)
			: base(actions)
		{
		}
	}
}
