// Stands in for the data provider of the region design engine's modeler (assembly DRDModeler,
// namespace DRDModeler.DataProviderService), which no part holds: DrdProjectTools writes a design
// document into a project's working folder as the file Data.wsDet, a data contract in XML, as the
// design wizard (159's DRDWizardController) writes it.
using System.IO;
using DRDModeler.Data;
using DRDModeler.Tools;
using SyneLin.Common;

namespace DRDModeler.DataProviderService
{
	public static class DrdProjectTools
	{
		/// <summary>Name of the document file in a project's folder.</summary>
		public const string DataFileName = "Data.wsDet";

		/// <summary>
		/// Writes the document as the data file of the folder (made when missing), replacing the one
		/// there.
		/// </summary>
		public static void RewriteConProjData(MainDataContract data, string projectDir)
		{
			Directory.CreateDirectory(projectDir);
			string path = Path.Combine(projectDir, DataFileName);
			if (File.Exists(path))
			{
				File.Delete(path);
			}

			ISTools.UpdateISInfo(data, 0);
			using (var file = new FileStream(path, FileMode.CreateNew, FileAccess.Write))
			{
				DataSerializer<MainDataContract>.WriteXML(file, data);
			}
		}
	}
}
