using System.Threading.Tasks;
using System.Windows;

namespace PrideZa.ApplicationBase
{
	/// <summary>
	/// Shows the first start dialog of an application when it is due (owned by the given window).
	/// </summary>
	public interface IFirstStartDialogPresenter
	{
		Task ShowDialogIfRequiredAsync(Window owner);
	}
}
