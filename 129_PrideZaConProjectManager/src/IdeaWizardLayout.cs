/*
 * Wizard layout whose button visibility is read from four settable flags instead of being computed
 * per page. IdeaConController.UpdatePageLayout writes those flags before each page is shown, and
 * the actualPage arguments are ignored. The extension passed to the constructor chooses the
 * finish-button caption and the subtitle. The bottom part and bottom line are always hidden.
 */
using System.Windows;
using SyneLin.Controls;

namespace PrideZa.ConProjectManager;

class IdeaWizardLayout : WizardPageLayout
{
    private string ext;

    public IdeaWizardLayout(string ext)
    {
        this.ext = ext;
    }

    public override Style GetMainWindowStyle(Window win, string actualId)
    {
        // FindResource throws if the window cannot resolve "BlackMainWindowVer2".
        return (Style)win.FindResource("BlackMainWindowVer2");
    }

    public override string Extension
    {
        get { return ext; }
    }

    public override string FinishButton
    {
        get
        {
            // Compared lowercased with no leading dot, so "IdeaCon" picks ConnectionDesign1, while
            // ".ideacon" or any other value falls back to the base caption.
            switch (ext.ToLower())
            {
                case "ideacon":
                    {
                        return ConProjectManager.Properties.Resources.ConnectionDesign1;
                    }

                case "ideabeam":
                    {
                        return ConProjectManager.Properties.Resources.BeamDesign;
                    }

                default:
                    {
                        return base.FinishButton;
                    }
            }
        }
    }

    public bool NextButtonVisible { get; set; }

    public bool PreviousButtonVisible { get; set; }

    public bool FinishButtonVisible { get; set; }

    public bool CancelButtonVisible { get; set; }

    public override bool IsPreviousButtonVisible(string actualPage)
    {
        return PreviousButtonVisible;
    }

    public override bool IsNextButtonVisible(string actualPage)
    {
        return NextButtonVisible;
    }

    public override bool IsFinish(string actualPage)
    {
        return FinishButtonVisible;
    }

    public override bool IsCancel(string actualPage)
    {
        return CancelButtonVisible;
    }

    public override bool VisibilityBottomPart(string actualPage)
    {
        return false;
    }

    /// <summary>
    /// sub 2 always returns the CalculateYesterdaysEstimates resource. sub 1 and any other number
    /// fall through to the extension check: sub 1 with "IDEABEAM" returns Checkbot, and an unlisted
    /// extension gives an empty string.
    /// </summary>
    public override string GetSubTitle(int sub, string actualPage)
    {
        switch (sub)
        {
            case 1:
                {
                    break;
                }

            case 2:
                {
                    return SyneLin.Controls.Properties.Resources.CalculateYesterdaysEstimates;
                }
        }

        if (string.Equals(ext, "ideacon", System.StringComparison.CurrentCultureIgnoreCase))
        {
            return ConProjectManager.Properties.Resources.Checkbot;
        }
        else if (string.Equals(ext, "ideabeam", System.StringComparison.CurrentCultureIgnoreCase))
        {
            return ConProjectManager.Properties.Resources.Checkbot;
        }
        else if (string.Equals(ext, "ideasmem", System.StringComparison.CurrentCultureIgnoreCase))
        {
            return ConProjectManager.Properties.Resources.Checkbot;
        }

        return "";
    }

    public override string TextCancel(string actualPage)
    {
        return ConProjectManager.Properties.Resources.Close;
    }

    public override bool VisibilityBottomLine(string actualPage)
    {
        return false;
    }
}
