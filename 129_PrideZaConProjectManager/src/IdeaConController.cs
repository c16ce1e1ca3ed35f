/*
 * Drives a wizard with a single page. The constructor builds an IdeaWizardLayout from the view
 * model's extension, hides finish and cancel, and registers one IdeaConDialog bound to the view
 * model. NextPage and BackPage find the current page id in myOrder, step to its neighbour and make
 * that ActPage. They then refresh button visibility and hand the page to the callback.
 */
using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using SyneLin.Controls;

namespace PrideZa.ConProjectManager;

public class IdeaConController : IWizardController
{
    public IWizardPage ActPage { get; private set; }
    /// <summary>
    /// Pages are keyed by their Id, and myOrder holds the same ids in navigation order; a duplicate
    /// Id would make Add throw.
    /// </summary>
    private readonly Dictionary<string, IWizardPage> myPages;
    private readonly IdeaWizardLayout myPageLayout;
    private readonly LinkedList<string> myOrder;

    public IdeaConController(IProjectConnectionsVM vm)
    {
        myPages = new Dictionary<string, IWizardPage>();
        myOrder = new LinkedList<string>();

        myPageLayout = new IdeaWizardLayout(vm.IdeaProjExt);
        myPageLayout.FinishButtonVisible = false;
        myPageLayout.CancelButtonVisible = false;

        RegisterPages(vm);
    }

    private void RegisterPages(IProjectConnectionsVM vm)
    {
        var connpage = new IdeaConDialog();
        connpage.DataContext = vm;
        connpage.PageLayout = myPageLayout;
        myPages.Add(connpage.Id, connpage);
        myOrder.AddLast(connpage.Id);
    }

    public string Title => "TODO RES: Resolve missing items";

    public void NextPage(string actualId, Action<IWizardPage> callback)
    {
        var node = myOrder.Find(actualId);
        if (node != null)
        {
            node = node.Next;
            ActPage = myPages[node.Value];
            UpdatePageLayout();
            callback(ActPage);
        }

        // An empty id means no page is shown yet, so the first registered page is selected.
        if (actualId == "")
        {
            ActPage = myPages[myOrder.First.Value];
            UpdatePageLayout();
            callback(ActPage);
        }
    }

    public void BackPage(string actualId, Action<IWizardPage> callback)
    {
        var node = myOrder.Find(actualId);
        if (node != null)
        {
            node = node.Previous;
            ActPage = myPages[node.Value];
            UpdatePageLayout();
            callback(ActPage);
        }
    }

    public bool Finish()
    {
        return true;
    }

    private void UpdatePageLayout()
    {
        var node = myOrder.Find(ActPage.Id);
        // Next is shown only when a later page exists, so with the single registered page it is
        // hidden; the other buttons are always hidden.
        myPageLayout.NextButtonVisible = node.Next != null;
        myPageLayout.PreviousButtonVisible = false;
        myPageLayout.FinishButtonVisible = false;
        myPageLayout.CancelButtonVisible = false;
    }

    private static WizardPageStatus GetPageStatus(int count, int index)
    {
        if (index == 0)
        {
            return WizardPageStatus.First;
        }
        else if (index == count)
        {
            return WizardPageStatus.Last;
        }
        else
        {
            return WizardPageStatus.Middle;
        }
    }
}
