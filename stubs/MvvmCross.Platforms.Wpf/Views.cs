// Stands in for the WPF platform of MvvmCross: the application that registers its setup when made
// and, when first activated, runs the setup and the app start; the window and view bases.
using System;
using System.Windows;
using System.Windows.Controls;

namespace MvvmCross.Platforms.Wpf.Views
{
	public abstract class MvxApplication : Application
	{
		private bool _setupDone;

		protected MvxApplication()
		{
			RegisterSetup();
		}

		protected virtual void RegisterSetup()
		{
		}

		protected override void OnActivated(EventArgs e)
		{
			if (!_setupDone)
			{
				_setupDone = true;
				var setup = (MvvmCross.Core.MvxSetup)Activator.CreateInstance(MvvmCross.Core.MvxSetupExtensions.SetupType);
				setup.Initialize();
				RunAppStart();
			}
			base.OnActivated(e);
		}

		/// <summary>Starts the app start the core application registered, if any.</summary>
		protected virtual void RunAppStart(object hint = null)
		{
			if (Mvx.IoCProvider.CanResolve<MvvmCross.ViewModels.IMvxAppStart>())
			{
				Mvx.IoCProvider.Resolve<MvvmCross.ViewModels.IMvxAppStart>().Start(hint);
			}
		}
	}

	public class MvxWindow : Window
	{
	}

	public class MvxWpfView : UserControl
	{
	}
}
