using System.Globalization;
using System.Xml;
using SyneLin.MprlModel.Tables.Xml;

namespace SyneLin.MprlModel.Storage
{
	/// <summary>
	/// Brings a library file of an older format version up to the version this model writes.
	/// </summary>
	public static class StorageUpdate
	{
		/// <summary>
		/// Marks the file at path, read as version, with the current format version; the tables of
		/// the older versions are read as they stand.
		/// </summary>
		public static void VersionUpdate(int version, string path)
		{
			var current = new MprlDBRoot().Version;
			if (version >= (int)double.Parse(current, CultureInfo.InvariantCulture))
			{
				return;
			}

			var document = new XmlDocument();
			document.Load(path);
			document.DocumentElement.SetAttribute("Version", current);
			document.Save(path);
		}
	}
}
