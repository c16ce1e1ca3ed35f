using System.Windows;

namespace SyneLin.Controls
{
	/// <summary>
	/// The layout of a wizard page as the wizard shows it by default: the window's own style, the
	/// Next, Previous and Cancel buttons and the footer shown, no page a finishing one, the usual
	/// Finish and Cancel texts; pages and applications override what they show differently.
	/// </summary>
	public class WizardPageLayout : IWizardPageLayout
	{
		public virtual Style GetMainWindowStyle(Window win, string actualId)
		{
			return win?.Style;
		}

		public virtual string FinishButton
		{
			get { return Properties.Resources.Finish; }
		}

		public virtual bool IsFinish(string actualPage)
		{
			return false;
		}

		public virtual bool VisibilityBottomLine(string actualPage)
		{
			return true;
		}

		public virtual bool VisibilityBottomPart(string actualPage)
		{
			return true;
		}

		public virtual string TextCancel(string actualPage)
		{
			return Properties.Resources.Cancel;
		}

		public virtual string GetSubTitle(int sub, string actualPage)
		{
			return string.Empty;
		}

		public virtual bool IsCancel(string actualPage)
		{
			return true;
		}

		public virtual bool IsNextButtonVisible(string actualPage)
		{
			return true;
		}

		public virtual bool IsPreviousButtonVisible(string actualPage)
		{
			return true;
		}

		public virtual string Extension { get; set; }

		public virtual string IdeaFile { get; set; }

		public virtual string NameIdeaFile { get; set; }
	}
}
