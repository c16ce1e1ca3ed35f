/*
 * Builds an IModelInfo for a model folder from the file system and the folder's
 * TeklaStructuresModel.xml, and writes that xml back after updating dates and environment.
 * ReadModelInformation is the entry point: it picks the model's .db1 file and takes fallback dates
 * from the newest database file write. It then reads the xml's Model element through
 * ReadElementFromDoc, ReadTPackPackages and ReadSharingData. Missing or unreadable xml does not
 * fail the read; the partly filled model is returned instead. SyncModelXml writes with
 * ModelInformation.ToXml, using the same minute-precision invariant date format that the reader
 * parses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Trimble.Package.Manager;

namespace DotNetKit.Model
{
	/// <summary>
	/// Helper functions for dealing with models
	/// </summary>
	public static class ModelHelpers
	{
		/// <summary>
		/// Reads basic file system information about the model, such as file creation dates and sizes
		/// Does not read any configurations
		/// </summary>
		/// <param name="modelFolder"></param>
		/// <returns></returns>
		public static IModelInfo ReadModelInformation(string modelFolder)
		{
			// A missing folder and a folder without a usable .db1 file both give null rather than
			// an empty model, so callers must check for null before use.
			if (!Directory.Exists(modelFolder))
				return null;

			var model = new ModelInformation();
			// Null here covers both no .db1 file and several candidates where none is named after
			// the folder; see GetDB1FileFromFolder.
			var db1File = modelFolder.GetDB1FileFromFolder();
			if (string.IsNullOrEmpty(db1File))
				return null;

			model.ModelPath = modelFolder;
			model.ModelFileLocation = db1File;
			// The model name comes from the database file, not from the Name element in the xml: a
			// folder holding Bridge.db1 gives the name Bridge whatever the xml says.
			model.Name = Path.GetFileNameWithoutExtension(db1File);

			var teklaModel = Path.Combine(modelFolder, "TeklaStructuresModel.xml");
			// Computed before the xml check because it is the fallback for every date in both
			// branches; with no matching db files it stays DateTime.MinValue.
			var lastWriteDateOfAnyFileInTheFolder = GetDateAndTimeOfLastWriteToAFileInTheFolder(modelFolder);
			// Without the xml, all three date strings and the four DateTime properties share the
			// one folder date, and no project, environment or sharing data is read.
			if (!File.Exists(teklaModel))
			{
				// Single-user model, we have to roll with the dates we have
				model.LastOpened = lastWriteDateOfAnyFileInTheFolder.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
				model.LastModified = lastWriteDateOfAnyFileInTheFolder.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
				model.Created = lastWriteDateOfAnyFileInTheFolder.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
				model.LastOpenedDate = lastWriteDateOfAnyFileInTheFolder;
				model.LastModifiedDate = lastWriteDateOfAnyFileInTheFolder;
				model.CreatedByDate = lastWriteDateOfAnyFileInTheFolder;
				model.CreatedDate = lastWriteDateOfAnyFileInTheFolder;
				return model;
			}

			var fileContents = File.ReadAllText(teklaModel);
			// Checked on the raw text before parsing, so IncludesProjectInfo can be true even when
			// the parse below fails and the model is returned early.
			if (fileContents.Contains("<ProjectNumber>") && fileContents.Contains("</ProjectNumber>"))
				model.IncludesProjectInfo = true;

			XDocument teklaModelDoc = null;
			try
			{
				teklaModelDoc = XDocument.Parse(fileContents);
			}
			catch (Exception exp)
			{
				// This will happen for example when the file is written by another process and we are trying to read it while it is being updated
				Trace.TraceError("Failed to load model xml file, xml file is corrupted: " + teklaModel + " : " + exp.Message);
				// Returning the partly filled model, with path, file location, name and possibly
				// IncludesProjectInfo set, lets a model whose xml is mid-write still be listed.
				return model;
			}

			var rootElement = teklaModelDoc.Root;
			// Comparing an XName with a string converts the string to a name in no namespace, so a
			// root element in any namespace also fails this check.
			if (rootElement == null || rootElement.Name != "TeklaStructuresModels")
			{
				Trace.TraceWarning("The file " + teklaModel + " contains an unexpected root element. Will not read any info");
				return model;
			}
			
			var modelElement = rootElement.Element("Model");
			if (modelElement == null)
				return model;
			
			model.Description = ReadElementFromDoc(modelElement, "Description");
			model.Version = ReadElementFromDoc(modelElement, "Version");
			model.ProductVersion = ReadElementFromDoc(modelElement, "ProductVersion");
			model.EnvironmentName = ReadElementFromDoc(modelElement, "Environment");
			model.ModelGuid = ReadElementFromDoc(modelElement, "Guid");
			model.ModelDatabaseVersion = ReadElementFromDoc(modelElement, "TeklaStructuresDatabaseVersion");
			model.Id = ReadElementFromDoc(modelElement, "Id");
			model.EnvironmentId = ReadElementFromDoc(modelElement, "EnvironmentId");
			model.EnvironmentVersion = ReadElementFromDoc(modelElement, "EnvironmentVersion");
			model.Tags = ReadElementFromDoc(modelElement, "Tags");
			model.Designer = ReadElementFromDoc(modelElement, "Designer");

			//regionalsettings
			model.SystemLocale = ReadElementFromDoc(modelElement, "SystemLocale");
			model.RegionalSettings = ReadElementFromDoc(modelElement, "RegionalSettings");
			// A missing element reads as an empty string, so the flag is false; ToXml writes the
			// bool as True or False, which the case-insensitive comparison accepts.
			model.IsUtf8BetaFeatureEnabled = ReadElementFromDoc(modelElement, "Utf8BetaEnabled").Equals("true", StringComparison.OrdinalIgnoreCase);
			model.TimeFormatLongInfo = ReadElementFromDoc(modelElement, "TimeFormatLong");
			model.TimeFormatShortInfo = ReadElementFromDoc(modelElement, "TimeFormatShort");
			model.DateFormatLongInfo = ReadElementFromDoc(modelElement, "DateFormatLong");
			model.DateFormatShortInfo = ReadElementFromDoc(modelElement, "DateFormatShort");
			model.FirstDayOfTheWeekInfo = ReadElementFromDoc(modelElement, "FirstDayOfWeek");

			model.TrimbleConnectId = ReadElementFromDoc(modelElement, "ConnectedId");
			model.Template = ReadElementFromDoc(modelElement, "Template");
			model.IsTemplate = ReadElementFromDoc(modelElement, "IsTemplate");
			// When LastOpened or LastModified is missing or empty, the folder date formatted in
			// the same layout is used, so the parse on the next lines succeeds for it.
			model.LastOpened = ReadElementFromDoc(modelElement, "LastOpened", lastWriteDateOfAnyFileInTheFolder.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture));
			model.LastModified = ReadElementFromDoc(modelElement, "LastModified", lastWriteDateOfAnyFileInTheFolder.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture));
			// A string in any other layout parses to DateTime.MinValue instead of throwing, while
			// the string property keeps the original text.
			model.LastOpenedDate = ParseDateFromStringNoEx(model.LastOpened);
			model.LastModifiedDate = ParseDateFromStringNoEx(model.LastModified);

			model.ProjectName = ReadElementFromDoc(modelElement, "ProjectName");
			model.ProjectNumber = ReadElementFromDoc(modelElement, "ProjectNumber");
			model.ProjectBuilder = ReadElementFromDoc(modelElement, "ProjectBuilder");
			model.ProjectObject = ReadElementFromDoc(modelElement, "ProjectObject");
			model.ProjectLocation = ReadElementFromDoc(modelElement, "ProjectLocation");
			model.ProjectAddress = ReadElementFromDoc(modelElement, "ProjectAddress");
			model.ProjectPostalBox = ReadElementFromDoc(modelElement, "ProjectPostalBox");
			// The xml element is ProjectTown while the property is ProjectCity; ToXml writes the
			// same element name back.
			model.ProjectCity = ReadElementFromDoc(modelElement, "ProjectTown");
			model.ProjectRegion = ReadElementFromDoc(modelElement, "ProjectRegion");
			model.ProjectPostalCode = ReadElementFromDoc(modelElement, "ProjectPostalCode");
			model.ProjectCountry = ReadElementFromDoc(modelElement, "ProjectCountry");
			model.ProjectStartDate = ReadElementFromDoc(modelElement, "ProjectStartDate");
			model.ProjectEndDate = ReadElementFromDoc(modelElement, "ProjectEndDate");
			model.ProjectInfo1 = ReadElementFromDoc(modelElement, "ProjectInfo1");
			model.ProjectInfo2 = ReadElementFromDoc(modelElement, "ProjectInfo2");
			model.ProjectGuid = ReadElementFromDoc(modelElement, "ProjectGuid");
			model.ProjectDescription = ReadElementFromDoc(modelElement, "ProjectDescription");
			var directoryInfo = new DirectoryInfo(modelFolder);
			// In this branch Created stays unset and only CreatedDate is filled, from the folder's
			// creation time rather than from any xml value.
			model.CreatedDate = directoryInfo.CreationTime;

			// Both helpers only add to the model and both tolerate a missing TPackPackages or
			// SharingInfo element.
			ReadTPackPackages(model, modelElement);
			ReadSharingData(model, modelElement);

			model.ModelType = GetModelType(modelFolder);

			return model;

		}

		/// <summary>
		/// Parses the exact yyyy-MM-dd HH:mm form written by SyncModelXml and the fallback paths; a
		/// null, empty or differently formatted string is logged and mapped to DateTime.MinValue,
		/// so reading a model never fails on a bad date.
		/// </summary>
		private static DateTime ParseDateFromStringNoEx(string dateToParse)
		{
			try
			{
				// The invariant culture is used to parse, matching the culture the dates are
				// written with.
				return DateTime.ParseExact(dateToParse, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
			}
			catch (Exception exp)
			{
				Trace.TraceError("Failed to parse date from string " + dateToParse + " : " + exp.Message);
				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// Read the type of the model from the model folder.
		/// </summary>
		/// <param name="modelFolder"></param>
		/// <returns></returns>
		public static ModelType GetModelType(string modelFolder)
		{
			// A missing folder counts as single-user rather than as an error.
			if (!Directory.Exists(modelFolder))
				return ModelType.SingleUser;
			
			// Checked first, so a folder with both the multi-user marker file and the sharing key
			// is reported as MultiUser.
			if (Directory.GetFiles(modelFolder, "*.this_is_multiuser_model").Any())
				return ModelType.MultiUser;

			if (File.Exists(Path.Combine(modelFolder, "ModelSharing", "Key", "ModelSharingService.key")))
				return ModelType.CloudShared;

			return ModelType.SingleUser;
		}

		/// <summary>
		/// We will have two xml files in a typical model:
		/// - TeklaStructuresEnvironment.xml: holds info about the environment this model is associated with
		/// - TeklaStructuresModel.xml: Holds model info
		/// This function updates the dates and environment of the given model info
		/// and writes it to the model's TeklaStructuresModel.xml
		/// </summary>
		public static bool SyncModelXml(IModelInfo model, string envId, string envName, string envVersion, bool openingModel = true)
		{
			if (model == null)
				throw new ArgumentNullException("model");

			var modelInfoFile = Path.Combine(model.ModelPath, "TeklaStructuresModel.xml");

			// Only one of the two dates is refreshed per call: opening sets LastOpened, otherwise
			// LastModified; each string is written in the form ParseDateFromStringNoEx reads back.
			if (openingModel)
			{
				model.LastOpenedDate = DateTime.Now;
				model.LastOpened = model.LastOpenedDate.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
			}
			else
			{
				model.LastModifiedDate = DateTime.Now;
				model.LastModified = model.LastModifiedDate.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
			}

			// The environment fields are overwritten on the passed model before writing, so they
			// stay changed even when the write below fails and false is returned.
			model.EnvironmentName = envName;
			model.EnvironmentId = envId;
			model.EnvironmentVersion = envVersion;
			
			try
			{
				// The whole file is replaced with the ToXml output, so any element in the existing
				// file that ToXml does not write is lost.
				File.WriteAllText(modelInfoFile, model.ToXml());
				return true;
			}
			catch (Exception e)
			{
				Trace.TraceError("Failed to write model xml to " + modelInfoFile + " : " + e.Message);
				return false;
			}
		}

		private static void ReadTPackPackages(IModelInfo modelInfo, XElement modelElement)
		{
			// A model without a TPackPackages element leaves the collection as it is.
			var tpackRoot = modelElement.Element("TPackPackages");
			if (tpackRoot != null)
			{
				foreach(var tpackPackageElement in tpackRoot.Elements("TPackPackage"))
				{
					// Each package is read in its own try, so one bad entry is logged and the rest
					// are still added; a missing Name or Version attribute gives a null value, not
					// an error.
					try
					{
						var tpack = new TpackPackage()
						{
							Name = tpackPackageElement.Attribute("Name")?.Value,
							Version = tpackPackageElement.Attribute("Version")?.Value
						};
						modelInfo.TpackPackages.Add(tpack);
					}
					catch(Exception e)
					{
						Trace.TraceError(string.Format("Failed to read packages from {0} : {1}", tpackPackageElement.Name, e.Message));
					}
				}
			}
		}

		private static void ReadSharingData(ModelInformation modelInfo, XElement modelElement)
		{
			var sharingElement = modelElement.Element("SharingInfo");
			if (sharingElement == null)
				return;

			modelInfo.SharingServiceType = ReadElementFromDoc(sharingElement, "ServiceType");
			modelInfo.SharingRealm = ReadElementFromDoc(sharingElement, "Realm");
			modelInfo.SharingSoftware = ReadElementFromDoc(sharingElement, "Software");
			modelInfo.SharingCode = ReadElementFromDoc(sharingElement, "Code");
			modelInfo.SharingDiscipline = ReadElementFromDoc(sharingElement, "Discipline");
			modelInfo.SharingPacketGuid = ReadElementFromDoc(sharingElement, "PacketGuid");
			modelInfo.SharingPacketNumber = ReadElementFromDoc(sharingElement, "PacketNumber");
			// ToXml writes a self-closing SharingInfo when SharingPacketGuid is empty, so only a
			// SharingInfo not written in self-closing form marks the model as ModelSharing.
			if (!sharingElement.IsEmpty)
			{
				modelInfo.ModelType = ModelType.ModelSharing;
			}
		}

		private static string GetDB1FileFromFolder(this string path)
		{
			// The name comparison is exact and case-sensitive, so only a file named xslib.db1 in
			// that casing is excluded.
			List<string> dbFiles = Directory.GetFiles(path, "*.db1").Where(x => !Path.GetFileName(x).Equals("xslib.db1")).ToList();

			if (!dbFiles.Any())
				return null;

			// We have more than one so we will have to figure out which is the correct one
			if (dbFiles.Count() > 1)
			{
				// Files found are
				// foldername.db1
				// ModelSharingService.db1
				// xslib.db1
				// Lets start off by checking if we have a file with the same name as the model folder
				var folderName = Path.GetFileName(path);
				// With several candidates the one named after the folder wins: in folder Bridge
				// holding Bridge.db1 and ModelSharingService.db1, Bridge.db1 is returned; without
				// such a file the folder gives null and is not read as a model.
				var expectedDbFile = Path.Combine(path, folderName + ".db1");
				if (File.Exists(expectedDbFile))
				{
					return expectedDbFile;
				}

				// Otherwise, for now, do not count them
				return null;
			}

			// This should be an xs-model
			return dbFiles.First();
		}

		/// <summary>
		/// Characters U+0000 to U+001F; trimming with them removes leading and trailing line breaks
		/// and tabs but keeps spaces, which are U+0020.
		/// </summary>
		private static char[] InvalidChars = Enumerable.Range(0, 32).Select(i => (char)(i)).ToArray();

		/// <summary>
		/// Returns the element's trimmed text, the default when the element is missing or empty, or
		/// else an empty string, never null. A value of a line break, two spaces, 2.0 and a tab
		/// becomes two spaces followed by 2.0; text made only of control characters trims to empty
		/// and the default is not applied.
		/// </summary>
		private static string ReadElementFromDoc(XElement modelElement, string id, string defaultValue = "")
		{
			XElement foundElement = modelElement.Element(id);
			if (foundElement != null && !string.IsNullOrEmpty(foundElement.Value))
			{
				return (foundElement.Value).Trim(InvalidChars);
			}

			if (foundElement == null || string.IsNullOrEmpty(foundElement.Value))
			{
				if (!string.IsNullOrEmpty(defaultValue))
					return defaultValue;
			}
			return string.Empty;
		
		}

		/// <summary>
		/// Returns the datetime of the last write to a database file in the folder given as argument.
		/// Skips TeklaStructuresModel.xml
		/// </summary>
		private static DateTime GetDateAndTimeOfLastWriteToAFileInTheFolder(string modelFolder)
		{
			// Scans files whose extension starts with .db and keeps the newest local last-write
			// time; a folder with none of them yields DateTime.MinValue, which the caller still
			// formats as a date string.
			var teklaModelFiles = Directory.GetFiles(modelFolder, "*.db*");
			var lastWriteDateOfAnyFileInTheFolder = DateTime.MinValue;
			foreach (var teklaModelFile in teklaModelFiles)
			{
				if (Path.GetFileName(teklaModelFile) == "TeklaStructuresModel.xml")
					continue;

				var fileController = File.GetLastWriteTime(teklaModelFile);
				if (fileController > lastWriteDateOfAnyFileInTheFolder)
					lastWriteDateOfAnyFileInTheFolder = fileController;
			}
			return lastWriteDateOfAnyFileInTheFolder;
		}
	}
}
