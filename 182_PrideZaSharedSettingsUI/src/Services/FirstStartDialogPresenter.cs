using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using PrideZa.ApplicationBase;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.UI.Views;

namespace PrideZa.SharedSettings.UI.Services
{
	/// <summary>
	/// Shows the first start dialog at a user's first start: while none of the general settings is
	/// stored for this user (the user's settings file).
	/// </summary>
	public class FirstStartDialogPresenter : IFirstStartDialogPresenter
	{
		private readonly FirstStartDialogViewModel viewModel;

		private readonly IKeyBuilder keyBuilder;

		private readonly WindowsUserProvider userProvider;

		public FirstStartDialogPresenter(FirstStartDialogViewModel viewModel, IKeyBuilder keyBuilder, WindowsUserProvider userProvider)
		{
			this.viewModel = viewModel;
			this.keyBuilder = keyBuilder;
			this.userProvider = userProvider;
		}

		public async Task ShowDialogIfRequiredAsync(Window owner)
		{
			if (!await IsRequiredAsync())
			{
				return;
			}

			var dialog = new FirstStartDialogView { DataContext = viewModel };
			// the application's main window is normally made after this dialog: then it has no owner
			if (owner != null)
			{
				dialog.Owner = owner;
			}

			dialog.ShowDialog();
		}

		/// <summary>
		/// True while the user's settings hold no value of the general settings.
		/// </summary>
		public async Task<bool> IsRequiredAsync()
		{
			var values = await userProvider.FetchAsync(keyBuilder.BuildKeyTypes<GeneralSettings, GeneralSettings>(root => root));
			return values.All(value => value == null);
		}
	}
}
