using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimImporter;

namespace PrideZa.BimApiLink.Persistence
{
	/// <summary>
	/// Keeps the link's project (the open-model id of each item) between sessions.
	/// </summary>
	public interface IProjectStorage
	{
		/// <summary>
		/// Reads the project kept before (none: the project stays empty).
		/// </summary>
		void Load();

		void Save();
	}

	/// <summary>
	/// The project as a JSON file: the entries with their identifiers (the identifier's class
	/// named, so that it is made again).
	/// </summary>
	public class JsonProjectStorage : IProjectStorage
	{
		private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.Auto,
			Formatting = Formatting.Indented,
		};

		private readonly Project project;

		public JsonProjectStorage(Project project, string fileName)
		{
			this.project = project;
			FileName = fileName;
		}

		public string FileName { get; }

		public void Load()
		{
			if (!File.Exists(FileName))
			{
				return;
			}
			var entries = JsonConvert.DeserializeObject<List<ProjectEntry>>(File.ReadAllText(FileName), settings) ?? new List<ProjectEntry>();
			project.Load(entries);
		}

		public void Save()
		{
			string folder = Path.GetDirectoryName(Path.GetFullPath(FileName));
			Directory.CreateDirectory(folder);
			var entries = project.Entries.Select(e => new ProjectEntry
			{
				IomId = e.IomId,
				Kind = e.Kind,
				Key = e.Key,
				Identifier = e.Identifier,
			}).ToList();
			File.WriteAllText(FileName, JsonConvert.SerializeObject(entries, settings));
		}
	}
}
