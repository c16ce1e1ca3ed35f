/*
 * Opens the wizard window under a native owner handle and reports back to the caller when it
 * finishes. The constructor builds a BIMLinkWindow, applies the accent colour to the property grid
 * and subscribes to the main page's result event. When that event fires, the caller's callback
 * receives a WizardArgs with Result set to true, and the window closes. The window-state helpers
 * queue their work on the window's dispatcher, so they can be called from a thread other than the
 * window's.
 */
using System;
using System.Windows;
using System.Windows.Media;
using SyneLin.Controls.PropertyGrid;

namespace SyneLin.Wizard
{
  //To open Wizard Dialog within CE
    public class BIMLink
  {
    private readonly Action<Controls.WizardArgs> myOnResult;
    BIMLinkWindow myWindow;
    BIMWizardVM myData;
    public BIMLink(BIMWizardVM data, IntPtr ownerHandle, Action<Controls.WizardArgs> callback)
    {
      myOnResult = callback;
      myData = data;

      myWindow = new BIMLinkWindow(data, ownerHandle);
      ResourceDictionary ctrlResDictionary = new ResourceDictionary
        { Source = new Uri("pack://application:,,,/SyneLin.Controls;component/ResourceDictionary.xaml",
        uriKind: UriKind.RelativeOrAbsolute) };
      // Reads AccentColor from the application resources, so Application.Current must exist and
      // hold that key as a Color, or the cast throws.
      Controls.PropertyGrid.PropertyGrid.SetNewStyle((Color)Application.Current.Resources["AccentColor"]);




      ((myWindow.Content as WizardBIMPage).Content as MainPage).OnResult += Control_OnResult;
    }

    void Control_OnResult(object sender, EventArgs e)
    {
      // Args are built only when a callback was given, but the window closes in either case.
      Controls.WizardArgs args = null;
      if (myOnResult != null)
      {
        args = new Controls.WizardArgs();
        args.Result = true;
      }

      if (args != null)
        myOnResult.Invoke(args);

      myWindow.Close();
    }

    public void BringOnTop()
    {
      myWindow.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new
                 System.Threading.ThreadStart(() =>
                 {
                   // Setting Topmost to true lifts the window above the others. Clearing it then
                   // returns the window to normal stacking while it stays in front.
                   myWindow.Topmost = true;
                   myWindow.Topmost = false;
                 }));
    }

    public void SetWindowState(WindowState windowState)
    {
      myWindow.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new
                 System.Threading.ThreadStart(() =>
                 {
                   myWindow.WindowState = windowState;
                 }));
    }

    public void Minimize()
    {
      SetWindowState(WindowState.Minimized);
    }

    public void UnMinimize()
    {
      // Both steps are queued at Send priority in this order, so activation runs after the window
      // is restored.
      SetWindowState(WindowState.Normal);
      myWindow.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new
          System.Threading.ThreadStart(() =>
          {
            myWindow.Activate();
          }));
    }

    public void SetTopMost(bool val)
    {
      // Unlike SetTopMostBeginInvoke, this sets the property directly, so it must run on the
      // window's thread.
      myWindow.Topmost = val;
    }

    public void SetTopMostBeginInvoke(bool val)
    {
      myWindow.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new
                 System.Threading.ThreadStart(() =>
                 {
                   myWindow.Topmost = val;
                 }
                ));
    }

    public void Show(bool disableModal = false, bool TopMost = false, bool ShowInTaskbar = false)
    {
      if (TopMost)
      {
        this.myWindow.Topmost = true;
      }

      if (ShowInTaskbar)
      {
        this.myWindow.ShowInTaskbar = true;
      }

      if (disableModal)
      {
        myWindow.Show();
      }
      else
      {
        // ShowDialog blocks until the window closes, while Show returns at once.
        myWindow.ShowDialog();
      }
    }



    public static void Show(BIMWizardVM data, IntPtr ownerHandle)
    {
      var bimLinkWindow = new BIMLink(data, ownerHandle, arg => { });
      bimLinkWindow.Show();
    }


  }
}
