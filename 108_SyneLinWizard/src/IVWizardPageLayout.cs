/*
 * Layout for a page that is always the last one: it reports every page as finishing, hides the
 * next and previous buttons, and labels the finish button from the ConnectionDesign1 resource.
 */
using System.Windows;
using CI.CommonUI.Data;
using CI.Type;
using SyneLin.Controls;
using SyneLin.Controls.Dialogs;

namespace SyneLin.Wizard
{
	public class IVWizardPageLayout : WizardPageLayout
	{
		public IVWizardPageLayout()
		{ }

		public override string FinishButton
		{
			get { return Properties.Resources.ConnectionDesign1; }
		}

		public override bool IsFinish(string actualPage)
		{
			return true;
		}

		public override bool IsNextButtonVisible(string actualPage)
		{
			return false;
		}

		public override bool IsPreviousButtonVisible(string actualPage)
		{
			return false;
		}
	}
}
