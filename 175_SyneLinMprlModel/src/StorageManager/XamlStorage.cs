using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xaml;
using System.Xml;
using System.Collections.Generic;
using SyneLin.MprlModel.Tables;
using SyneLin.MprlModel.Tables.Xml;
using SyneLin.MprlModel.Tables.Access.Xml;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlService.ConversionTable;
using SyneLin.MprlModel.Storage;

namespace SyneLin.MprlModel.StorageManager
{
	/// <summary>
	/// Implementation of IStorage interface using XAML as a storage
	/// </summary>
	public class XamlStorage : IStorage
	{

		/// <summary>
		/// Stays null until ConversionTables is set; while null, searches use only the given
		/// element name.
		/// </summary>
		IMprlConversionTablesIndex convTablesInx;


		/// <summary>
		/// Return element from all tables that matches name specified
		/// </summary>
		public IMprlElementHeader SearchElement(IMprlFilter filter, string elementName, string[] nameConversionTable = null)
		{

			// Candidate names: the given name first, then the names produced by each listed
			// conversion table in list order. Table names not in the index are skipped, and
			// duplicates are kept.
			var names = new List<string>();
			names.Add(elementName);
			if (nameConversionTable != null && convTablesInx != null)
			{
				foreach( var nameConvTable in nameConversionTable )
				{
					IMprlNameConversionTable convTable = null;
					if(this.convTablesInx.Index.TryGetValue(nameConvTable, out convTable))
					{
						string[] convName = null;
						if(convTable.TryConvertName(elementName, ref convName))
						{
							if (convName != null)
								names.AddRange(convName);
						}
					}
				}

			}
			return QueryTools.SearchElement(this.StorageData, filter, names.ToArray());
		}

		/// <summary>
		/// Return element from one table that match name and table id
		/// </summary>
		public IMprlElementHeader SearchElementInTable(string elementName, Guid tableId, string[] nameConversionTable = null)
		{
			// Candidate names are built the same way as in SearchElement.
			var names = new List<string>();
			names.Add(elementName);
			if (nameConversionTable != null && convTablesInx != null)
			{
				foreach (var nameConvTable in nameConversionTable)
				{
					IMprlNameConversionTable convTable = null;
					if (this.convTablesInx.Index.TryGetValue(nameConvTable, out convTable))
					{
						string[] convName = null;
						if (convTable.TryConvertName(elementName, ref convName))
						{
							if (convName != null)
								names.AddRange(convName);
						}
					}
				}

			}

			return QueryTools.SearchElementInTable(this.StorageData, tableId, names.ToArray());
		}

		/// <summary>
		/// Return tree structure filtered by filter
		/// </summary>
		public IList<DatabaseTableDescription> GetDatabaseTree(IMprlFilter filter)
		{
			return QueryTools.GetDatabaseTree(this.StorageData, filter);
		}

		/// <summary>
		/// Return all elements in selected table
		/// </summary>
		public IList<IMprlElementHeader> GetTable(Guid tableID)
		{
			return QueryTools.GetTable(this.StorageData, tableID);
		}


		/// <summary>
		/// Return properties for selected table
		/// </summary>
		public MprlTableProperties GetTablePropertiesStructured(Guid tableID)
		{
			return QueryTools.GetTablePropertiesStructured(this.StorageData, tableID);
		}

		/// <summary>
		/// Return element
		/// </summary>
		public IMprlElement GetElement(IMprlElementHeader elementHeader)
		{
			return QueryTools.GetElement(this.StorageData, elementHeader);
		}

		/// <summary>
		/// Return element
		/// </summary>
		public IMprlElementHeader GetElementById(Guid tableId, Guid elementId)
		{
			return QueryTools.GetElementById(this.StorageData, tableId, elementId);
		}

		public IList<PropertyDescriptor> GetTableProperties(Guid tableID)
		{
			return QueryTools.GetTableProperties(this.StorageData, tableID);
		}


		/// <summary>
		/// Get type of storage
		/// </summary>
		public StorageType StorageType
		{
			get
			{

				return StorageType.Xaml;


			}
		}

		/// <summary>
		/// Gets or sets the path to the data file.
		/// </summary>
		public string Path { get; set; }

		/// <summary>
		/// Open storage
		/// </summary>
		/// <param name="createNew">Create new file if not exists</param>
		/// <returns>True if succesfull</returns>
		public bool Load(bool createNew)
		{
			return this.XamlDeserialize(createNew);
		}

		/// <summary>
		/// Save storage
		/// </summary>
		public void Save()
		{
			this.XamlSerialize();
		}

		/// <summary>
		/// Gets or sets the conversion SD name to elements NR and SD.
		/// </summary>
		public IMprlConversionTablesIndex ConversionTables
		{
			get { return convTablesInx; }
			set { this.convTablesInx = value; }
		}

		/// <summary>
		/// Serializes the contents of this instance to the specified Path.
		/// </summary>
		public void XamlSerialize()
		{
			// With no Path set, nothing is written and no error is raised.
			if (Path == null || Path == String.Empty)
			{
				return;
			}

			var directory = System.IO.Path.GetDirectoryName(Path);
			if (!Directory.Exists(directory))
			{
				// this will create all directories in the path if not exist
				Directory.CreateDirectory(directory);
			}

			XmlWriterSettings settings = CreateSettings();
			var xaml = new StringBuilder();
			// XAML goes to a StringBuilder first so the assembly reference can be rewritten before
			// anything reaches the file.
			XamlServices.Save(XmlWriter.Create(xaml, settings), StorageData);
			// Writes the core library under the .NET Framework name mscorlib rather than the .NET
			// Core name System.Private.CoreLib.
			xaml.Replace(";assembly=System.Private.CoreLib", ";assembly=mscorlib");
			// StreamWriter overwrites any existing file at Path.
			using (TextWriter writer = new StreamWriter(Path))
			{
				writer.Write(xaml);
			}
		}
		/// <summary>
		/// Returns true only when StorageData ends up non-null. A root that is not an MprlDBRoot
		/// gives null through the "as" cast, so the result is false and StorageData is cleared.
		/// </summary>
		public bool XamlDeserialize(bool createNew)
		{
			var loaded = false;

			// Runs before loading, so a file of version 3 or above throws before StorageData is
			// replaced.
			CheckVersion(this.Path);

			if (File.Exists(this.Path))
			{
				using (TextReader reader = new StreamReader(this.Path))
				{
					using (XmlReader xmlReader = XmlReader.Create(reader))
					{
						try
						{
							StorageData = XamlServices.Load(xmlReader) as MprlDBRoot;
						}
						catch (Exception ex)
						{
							// Every load failure surfaces as one wrapped exception, with the cause
							// kept as InnerException.
							throw new Exception("Xaml deserialization error.", ex);
						}
						finally
						{
							reader.Close();
							xmlReader.Close();
							loaded = StorageData != null;
						}
					}
				}
			}
			else
			{
				// default data
				StorageData = MprlDBFactory.CreateDBRoot();
				loaded = StorageData != null;

			}



			return loaded;
		}



		/// <summary>
		/// Version is read from the first node the reader reaches, so that node must carry a
		/// Version attribute. The value is parsed as a double with invariant culture and truncated:
		/// "2.5" gives 2 and is accepted, "3.0" gives 3 and is rejected.
		/// </summary>
		private void CheckVersion(string filename)
		{

			if (File.Exists(this.Path))
			{
				using (TextReader reader = new StreamReader(this.Path))
				using (XmlReader xmlReader = XmlReader.Create(reader))
				{
					xmlReader.Read();
					int verion = (int)double.Parse(xmlReader.GetAttribute("Version"), CultureInfo.InvariantCulture);
					if (verion < 3) return;
					else throw new Exception("Database file cannot be opened, it is from newer version.");

				}
			}
			else
			{
				// default data
				string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.Path), "UserMprlDataV2.xml");

				if (File.Exists(path))
				{
					int verion = -1;
					using (TextReader reader = new StreamReader(path))
					using (XmlReader xmlReader = XmlReader.Create(reader))
					{
						xmlReader.Read();
						verion = (int)double.Parse(xmlReader.GetAttribute("Version"), CultureInfo.InvariantCulture);

					}

					if (verion == -1) throw new Exception("Incorect file format.");

					if (verion < 3)
					{
						StorageUpdate.VersionUpdate(verion, path);
					}
				}
			}
		}

		/// <summary>
		/// A XAML store holds no anchor catalogues.
		/// </summary>
		public IEnumerable<GALVENO.MPRL.MprlModel_v2.GeneralAnchor.GeneralAnchorCatalog> GetAnchorCatalogs()
		{
			// Always returns an empty array, never null.
			return new GALVENO.MPRL.MprlModel_v2.GeneralAnchor.GeneralAnchorCatalog[0];
		}

		/// <summary>
		/// Closes loaded mprl storage data from memory
		/// </summary>
		public void Close()
		{
		}


		/// <summary>
		/// Gets or sets the mprl data database
		/// </summary>
		public MprlDBRoot StorageData { get; set; }

		#region Private functions

		/// <summary>
		/// Output is indented with each attribute on its own line. Fragment conformance stops the
		/// writer from enforcing document-level rules.
		/// </summary>
		private static XmlWriterSettings CreateSettings()
		{
			var xmlWriterSettings = new XmlWriterSettings();
			xmlWriterSettings.Indent = true;
			xmlWriterSettings.NewLineOnAttributes = true;
			xmlWriterSettings.ConformanceLevel = ConformanceLevel.Fragment;
			return xmlWriterSettings;
		}

		#endregion
	}






}
