using System;
using System.IO;
using System.Linq;
using GALVENO.Results;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using SyneLin.IdeaProject;
using Xunit;

namespace Tests.GALVENOResults
{
	public class LoadCaseCombiSelectionDlgTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "lcdlg-" + Guid.NewGuid());
		private readonly StructModelFED model;

		public LoadCaseCombiSelectionDlgTests()
		{
			model = (StructModelFED)new PerstStructModelFactory().Create(dir, null, false).StructuralModel;
		}

		public void Dispose()
		{
			model.Dispose();
			Directory.Delete(dir, true);
		}

		[Fact]
		public void ListsTheLoadCasesNumberedInOrderAndSelectsTheFirstOnUpdate()
		{
			var cases = model.ContainerStorage.GetContainer<ILoadCase>();
			cases.AddWithId(new LoadCase { Name = "G" }, 7);
			cases.AddWithId(new LoadCase { Name = "Q" }, 9);
			var dlg = new LoadCaseCombiSelectionDlg { StructModel = model };

			Assert.Equal(new[] { "LC 1", "LC 2" }, dlg.ListItems.Select(i => i.Value));
			Assert.Equal(new[] { 7, 9 }, dlg.ListItems.Select(i => i.Key.Id));
			Assert.Null(dlg.ActualItem);
			string changed = null;
			dlg.PropertyChanged += (s, e) => changed = changed ?? e.PropertyName;
			dlg.UpdateList();
			Assert.Equal(7, dlg.ActualItem.Id);
			Assert.Equal("ActualItem", changed);
		}
	}
}
