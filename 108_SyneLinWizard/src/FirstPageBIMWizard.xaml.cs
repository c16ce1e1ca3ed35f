/*
 * Wizard page with the fixed id "FirstPageBIM" that sets no conditions: it reports its data as
 * complete, allows going back and can always be left. Its PageStatus is fixed to UnComplet, unlike
 * the connection page's NeedFinish, and it uses the standard WizardPageLayout while binding
 * directly to the shared BIMWizardVM.
 */
using CI.CommonUI.Data;
using CI.Type;
using SyneLin.Controls;
using SyneLin.Controls.Dialogs;
using SyneLin.Entities.Model;
using SyneLin.Framework;
using SyneLin.OpenModel;
using SyneLin.Wizard.Properties;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Wizard
{
	/// <summary>
	/// Interaction logic for FirstPageBIMWizard.xaml
	/// </summary>
	public partial class FirstPageBIMWizard : UserControl, IWizardPage
	{
		private BIMWizardVM myData;
		private IWizardPageLayout myPageLayout = new WizardPageLayout();
		private Action myOnWizardButtonRefresh;

		public FirstPageBIMWizard(BIMWizardVM data)
		{
			myData = data;
			InitializeComponent();
			DataContext = data;
		}

		#region BindingProperty

		#endregion

		#region IWizardPage

		public string Id
		{
			get { return "FirstPageBIM"; }
		}

		System.Windows.Controls.UserControl IWizardPage.Control
		{
			get { return this; }
		}

		public IWizardPageLayout PageLayout
		{
			get { return myPageLayout; }
			set { myPageLayout = value; }
		}

		public bool CanGoToPreviousPage
		{
			get { return true; }
		}

		public WizardPageStatus PageStatus
		{
			get { return WizardPageStatus.UnComplet; }
		}

		public bool IsDataComplet
		{
			get { return true; }
		}

		public Action OnWizardButtonRefresh
		{
			set { myOnWizardButtonRefresh = value; }
		}
		#endregion

		/// <summary>
		/// Nothing on this page depends on page switches.
		/// </summary>
		public  void ChangePage(string from, string to)
		{ }

		public bool CanLeavePage()
		{
			return true;
		}
	}
}
