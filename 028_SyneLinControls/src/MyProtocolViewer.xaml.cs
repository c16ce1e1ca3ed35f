/*
 * Window that previews a FlowDocument and prints it with protocol headers and footers, then closes
 * when printing is confirmed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GALVENO.UI.Common;
using GALVENO.ProjectData;

namespace SyneLin.Controls
{
	public partial class MyProtocolViewer : Window
	{
		/// <summary>
		/// Held weakly so the viewer does not keep the project data alive; ProjectData returns null
		/// once it has been collected.
		/// </summary>
		private WeakReference projectDataWeak;

		public MyProtocolViewer(FlowDocument doc, IProjectData projectData)
		{
			projectDataWeak = new WeakReference(projectData);
			InitializeComponent();
			docViewer.Document = doc;
		}

		private IProjectData ProjectData { get { return (IProjectData)(projectDataWeak.Target); } }

		private void PrintBtn_Click(object sender, RoutedEventArgs e)
		{
			PrintDialog printDlg = new PrintDialog();
			if (printDlg.ShowDialog() == true)
			{
				FlowDocument fd = docViewer.Document;

				// temporarily clear the document in docViewer
				docViewer.Document = new FlowDocument();
				// The header/footer provider gets an empty string and the current time; the
				// paginator wraps the detached document with the provider's page definition.
				var p = new ProtocolHeaderFooterProvider(ProjectData, string.Empty, DateTime.Now, "00");
                var magicDoc = new HeaderFooterPaginator(fd, p.GetPageDefinition());
                printDlg.PrintDocument(magicDoc, "IdeaSlab");
				Close();
			}
		}
	}
}
