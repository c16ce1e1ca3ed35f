using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Manifest of a structural model database: the design code it was made for and the version of
	/// each module that wrote into it, kept in a text file beside the database (one "key=value" a
	/// line).
	/// </summary>
	public class DatabaseManifest : IDatabaseManifest
	{
		readonly string fileName;
		readonly Dictionary<string, int> moduleVersions = new Dictionary<string, int>();

		public DatabaseManifest(string fileName)
		{
			this.fileName = fileName;
		}

		public CountryCode DesignCountryCode { get; set; }

		public void UpdateModule(string moduleName, int version)
		{
			moduleVersions[moduleName] = version;
			SaveManifest();
		}

		public void SaveManifest()
		{
			var lines = new List<string> { "DesignCountryCode=" + DesignCountryCode };
			lines.AddRange(moduleVersions.Select(m => m.Key + "=" + m.Value));
			File.WriteAllLines(fileName, lines);
		}
	}
}
