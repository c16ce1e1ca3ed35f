/*
 * Hosts the wizard in a docking layout and tells the framework which regions to show. The
 * visibility properties return fixed values and ignore assignments, so the navigator, detail pane
 * and undo buttons stay hidden while the data pane stays visible. Loading a definition and
 * finishing both delegate to the shared BIMWizardVM, and finishing then raises OnResult for the
 * host.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using CI.Type;
using CI.Type.Math;
using SyneLin.Common;
using SyneLin.Controls;
using SyneLin.Framework;

using SyneLin.Wizard;
using SyneLin.Wizard.Properties;
using SyneLin.PlugIn.Framework;
using SyneLin.WsBase.PlugIn.Framework;
using CI.CommonUI.Data.Model.Administration;
using CI.CommonUI.Data;

namespace SyneLin.Wizard
{
	/// <summary>
	/// Interaction logic for MainPage.xaml
	/// </summary>
	public partial class MainPage : UserControl, IFrameworkLayout
	{
		#region Private Fields

		private readonly MainPageSetup pageSetup;
		private readonly MainPageLayout2 pageLayout = new MainPageLayout2();

		#endregion

		#region IFrameworkLayout Members

		public event EventHandler OnResult;
		private BIMWizardVM myData;

		public MainPage(MainPageSetup pageSetup, BIMWizardVM data)
		{
			this.pageSetup = pageSetup;
			this.InitializeComponent();
			myData = data;
			// The docking layout is loaded once, here, with an empty string; SaveLayoutDocking and
			// SwitchLayout later pass the same pageSetup back to MainPageLayout2.
			pageLayout.LoadLayoutDocking(this.dockingManager, pageSetup, string.Empty);
		}

		public object MainView { get; set; }
		public object DataView { get; set; }

		public object ToolBarView { get; set; }

		public bool NavigatorHidden
		{
			get { return true; }
			set {}
		}

		public bool DataHidden
		{
			get { return false; }
			set { }
		}

		public bool DetailHidden
		{
			get { return true; }
			set {}
		}

		public bool UndoButtonsHidden
		{
			get { return true; }
			set { }
		}

		public System.Windows.FrameworkElement AreaWithoutRibbbonAndStatus
		{
			get { return null; }
		}

		public TypeRibbon RibbonDestination
		{
			get { return TypeRibbon.None; }
		}

		public void DockingRefresh()
		{
		}

		public void SaveLayoutDocking()
		{
			pageLayout.SaveLayoutDocking(dockingManager, pageSetup);
		}

		public void SetFocus()
		{
		}

		public void SwitchLayout(TypeLayout layout, string taskIdent, bool customLayout)
		{
			pageLayout.SwitchLayout(dockingManager, layout, pageSetup, taskIdent, customLayout);
		}

		#endregion
		
		/// <summary>
		/// Raises OnResult only when a handler is attached.
		/// </summary>
		private void GoResult()
		{
			if (OnResult != null)
				OnResult(this, new EventArgs());
		}

	  

		private void Button_ClickLoadDefinition(object sender, System.Windows.RoutedEventArgs e)
		{
			myData.ClickLoadDefinition();
		}

		private void Button_ClickFinish(object sender, System.Windows.RoutedEventArgs e)
		{
			// Finish runs before OnResult is raised, so result handlers see the finished data.
			myData.Finish();
			GoResult();
		}
	}
}
