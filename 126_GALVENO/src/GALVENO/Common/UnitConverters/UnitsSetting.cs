using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// The units a user works in: for each kind of quantity its sign, decimals and format. Kept in
	/// an XML file (this setting's data contract) that can be exported and imported.
	/// </summary>
	[DataContract]
	public class UnitsSetting
	{
		[DataMember]
		public List<UnitSettingItem> Setting { get; set; } = new List<UnitSettingItem>();

		/// <summary>
		/// Writes the setting to the XML file.
		/// </summary>
		public void ExportTo(string path)
		{
			using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
			{
				new DataContractSerializer(typeof(UnitsSetting)).WriteObject(writer, this);
			}
		}

		/// <summary>
		/// Reads the setting from an XML file written by ExportTo. Returns false, leaving the
		/// setting as it was, when the file is not a units setting file or can't be read (an out of
		/// date file naming units this version does not know).
		/// </summary>
		public bool ImportFrom(string path)
		{
			UnitsSetting read;
			try
			{
				using (var reader = XmlReader.Create(path))
				{
					read = new DataContractSerializer(typeof(UnitsSetting)).ReadObject(reader) as UnitsSetting;
				}
			}
			catch (SerializationException)
			{
				return false;
			}
			catch (XmlException)
			{
				return false;
			}

			if (read?.Setting == null)
			{
				return false;
			}

			Setting = read.Setting;
			return true;
		}
	}
}
