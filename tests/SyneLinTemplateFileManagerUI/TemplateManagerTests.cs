using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManager.Service.DataContract;
using SyneLin.TemplateFileManagerUI;
using SyneLin.TemplateFileManagerUI.Commands;
using SyneLin.TemplateFileManagerUI.VM;
using SyneLin.Templates;
using Xunit;

namespace Tests.SyneLinTemplateFileManagerUI
{
	public class TemplateManagerTests
	{
		private static string NewFolder()
		{
			var folder = Path.Combine(Path.GetTempPath(), "tfmui-" + Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>A template "beam.tmpl" with its thumbnail and manifest, tagged "steel".</summary>
		private static string WriteTemplate(string folder)
		{
			File.WriteAllText(Path.Combine(folder, "beam.tmpl"), "template");
			File.WriteAllText(Path.Combine(folder, "beam.png"), "picture");
			var manifest = new TemplateFileManifest { Name = "Beam", Description = "Steel beam", TemplateFileName = "beam.tmpl", ThumbnailFileName = "beam.png" };
			manifest.TaggedAttributes.Add(new TaggedAttribute { Tag = "KeyWord", Value = "steel" });
			var path = Path.Combine(folder, "beam.tmpl.manifest");
			using (var writer = new StreamWriter(path))
			{
				new XmlSerializer(typeof(TemplateFileManifest)).Serialize(writer, manifest);
			}

			return path;
		}

		[Fact]
		public void TemplateIsAddedFoundExportedImportedAndRemoved()
		{
			TemplateFilesManager.RootDirectory = NewFolder();
			var store = TemplateFilesManager.Instance;
			var other = new TemplateFilesManager(NewFolder());
			try
			{
				var addFolder = new AddTreeItemCommand(store);
				addFolder.Execute(null);
				new AddTemplateCommand().Execute(new AddTemplateCommandArg(WriteTemplate(NewFolder()), addFolder.CreatedFoderID));

				// found by its keyword and preselected, under the new folder
				var select = new SelectTemplateVM(new SimpleStringRequest("steel"));
				Assert.Equal("Beam", select.Template.Name);
				Assert.Equal(addFolder.CreatedFoderID, select.SelectedTreeItem.ParentNodeID);
				Guid id = select.SelectedTreeItem.ID;
				select.Dispose();

				// the manager's tree: the folder (its "#LNG2" name read from the string table) holding the template
				var manager = new ManageTemplatesVM(store, new ManageTemplatesUICommandArg(null, null));
				var folder = manager.Tree[0].Children.Single(f => f.ID == addFolder.CreatedFoderID);
				Assert.Equal("Template/Reinforcement/Tendon", folder.Name);
				Assert.Equal(id, Assert.Single(folder.Children).ID);
				manager.Dispose();

				// exported with its folder and imported into another store under the same ID
				string exportFile = Path.Combine(NewFolder(), "templates.exp");
				new ExportTemplatesCommand().Execute(new ExportTemplatesCommandArg
				{
					ExportFileName = exportFile,
					Templates = new List<Guid> { id },
					Tree = new List<Guid> { addFolder.CreatedFoderID },
				});
				new ImportTemplatesCommand(other).Execute(new ImportTemplatesCommandArg { ImportXmlFileName = exportFile });
				Assert.Equal(addFolder.CreatedFoderID, other.GetTemplate(id).TreeItemID);
				Assert.True(File.Exists(Path.Combine(other.GetRootDirectory(), "beam.tmpl")));

				store.RemoveTemplate(id);
				select = new SelectTemplateVM(new SimpleStringRequest("steel"));
				Assert.Null(select.SelectedTreeItem);
				select.Dispose();
			}
			finally
			{
				other.Dispose();
				store.Dispose();
			}
		}

		[Fact]
		public void FilteredTreeKeepsOnlyFoldersLeadingToTheTemplates()
		{
			Guid a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid(), template = Guid.NewGuid();
			var folders = new List<ITfmTreeItem>
			{
				new TreeNodeArg { ID = a, ParentNodeID = Guid.Empty, Name = "A" },
				new TreeNodeArg { ID = b, ParentNodeID = Guid.Empty, Name = "B" },
				new TreeNodeArg { ID = c, ParentNodeID = a, Name = "C", IsReadOnly = true },
			};
			var record = new SyneLin.TemplateFileManager.Model.Perst.IndexRecord { ID = template, Name = "Beam", TreeItemID = c };

			var root = TreeFactory.CreateTreeWithTemplates(folders, new List<IIndexRecord> { record });

			var folderA = Assert.Single(root.Children);
			Assert.Equal(a, folderA.ID);
			var folderC = Assert.Single(folderA.Children);
			Assert.False(folderC.IsEditable);
			var item = Assert.Single(folderC.Children);
			Assert.Equal(template, item.ID);
			Assert.NotEqual(TreeItemType.Folder, item.ItemType);
		}
	}
}
