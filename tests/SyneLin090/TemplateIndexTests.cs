using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SyneLin.TemplateFileManager.Model.Perst;
using SyneLin.Templates;
using Xunit;

namespace Tests.SyneLin090
{
	public class TemplateIndexTests
	{
		private class Keywords : ITemplateRequest
		{
			public Keywords(string request) { Request = request; }

			public string Request { get; }
		}

		private static string NewFolder()
		{
			var folder = Path.Combine(Path.GetTempPath(), "tfm-" + Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>A template "beam.tmpl" with its thumbnail and manifest, tagged with the keywords.</summary>
		private static string WriteTemplate(string folder, params string[] keywords)
		{
			File.WriteAllText(Path.Combine(folder, "beam.tmpl"), "template");
			File.WriteAllText(Path.Combine(folder, "beam.png"), "picture");
			var manifest = new TemplateFileManifest { Name = "Beam", Description = "Steel beam", TemplateFileName = "beam.tmpl", ThumbnailFileName = "beam.png" };
			manifest.TaggedAttributes.AddRange(keywords.Select(k => new TaggedAttribute { Tag = "KeyWord", Value = k }));
			var path = Path.Combine(folder, "beam.tmpl.manifest");
			using (var writer = new StreamWriter(path))
			{
				new XmlSerializer(typeof(TemplateFileManifest)).Serialize(writer, manifest);
			}

			return path;
		}

		[Fact]
		public void TemplateIsAddedFoundByKeywordsAndRemoved()
		{
			var dbFile = Path.Combine(NewFolder(), "templates.dbs");
			var manifest = WriteTemplate(NewFolder(), "steel", "beam");
			var id = Guid.NewGuid();

			using (var tools = new IndexTools(dbFile))
			{
				Assert.True(tools.BeginTransaction());
				Assert.True(tools.InsertTemplate(manifest, Guid.Empty, id), tools.GetLastErrorMsg());
				tools.EndTransaction();
			}

			// The template's files are copied beside the index.
			Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(dbFile), "beam.tmpl")));

			using (var tools = new IndexTools(dbFile))
			{
				var found = tools.GetTemplate(new Keywords("steel AND beam"));
				Assert.Equal("Beam", Assert.Single(found).Name);
				Assert.Empty(tools.GetTemplate(new Keywords("steel AND frame")));
				Assert.Single(tools.GetTemplate(new Keywords("frame OR beam")));

				Assert.True(tools.BeginTransaction());
				tools.RemoveTemplate(id);
				tools.EndTransaction();
			}

			using (var tools = new IndexTools(dbFile))
			{
				Assert.Null(tools.GetTemplate(id));
				Assert.Empty(tools.GetTemplate(new Keywords("beam")));
			}

			Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(dbFile), "beam.tmpl")));
		}

		[Fact]
		public void ManifestNamingAFileInAnotherFolderIsRefused()
		{
			var folder = NewFolder();
			var manifest = WriteTemplate(folder, "steel");
			File.WriteAllText(manifest, File.ReadAllText(manifest).Replace(">beam.tmpl<", ">../beam.tmpl<"));

			using (var tools = new IndexTools(Path.Combine(NewFolder(), "templates.dbs")))
			{
				Assert.True(tools.BeginTransaction());
				Assert.False(tools.InsertTemplate(manifest, Guid.Empty, Guid.Empty));
				Assert.Contains("Invalid format of manifest file", tools.GetLastErrorMsg());
				tools.EndTransaction();
			}
		}
	}
}
