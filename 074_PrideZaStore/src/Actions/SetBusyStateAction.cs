/*
 * Action carrying the busy flag; ToString prints it as True or False.
 */
using Redux;

namespace PrideZa.Store.Actions
{
	public class SetBusyStateAction : IAction
    {
		public SetBusyStateAction(bool busy)
		{
			IsBusy = busy;
		}

		internal bool IsBusy { get; }

		public override string ToString()
		{
			return IsBusy.ToString();
		}
	}
}
