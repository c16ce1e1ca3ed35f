/*
 * Holds the metadata of one model as a flat set of settable properties implementing IModelInfo,
 * and turns it into JSON or into TeklaStructuresModel.xml text. ModelHelpers.ReadModelInformation
 * fills an instance from disk and ModelHelpers.SyncModelXml writes ToXml back, so the element
 * names in ToXml must match those the reader looks up. The copy constructor and
 * CopyModelInfoToDestination carry values between instances, and Key picks the identity of the
 * model by its type. No member validates its values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using Newtonsoft.Json;

using Trimble.Package.Manager;

namespace DotNetKit.Model
{
	/// <summary>
	/// Properties with initializers start as empty strings or an empty set; the rest start as null,
	/// or as the type default for value types such as DateTime.MinValue and false.
	/// </summary>
	[ComVisible(true)]
	[Serializable]
	public class ModelInformation : IModelInfo
	{
		/// <summary>
		/// Starts empty rather than null, so Key falls back to Name until a path is set.
		/// </summary>
		public string ModelPath { get; set; } = string.Empty;
		public string Description { get; set; } = "";
		public string EnvironmentName { get; set; } = "";
		public string EnvironmentVersion { get; set; } = "";
		public string EnvironmentId { get; set; } = "";
		public string ZipFile { get; set; } = "";
		public string Tags { get; set; } = "";
		public string ProductVersion { get; set; } = "";
		public string Version { get; set; } = "";
		public string LastModifiedBy { get; set; } = "";
		/// <summary>
		/// Starts as an empty set so ToXml's Any() and ReadTPackPackages' Add work on a new
		/// instance without a null check.
		/// </summary>
		public HashSet<TpackPackage> TpackPackages { get; set; } = new HashSet<TpackPackage>();

		public ModelInformation()
		{
		}

		/// <summary>
		/// Goes through CopyModelInfoToDestination, so a null argument leaves every property at its
		/// initial value instead of throwing.
		/// </summary>
		public ModelInformation(ModelInformation copy)
		{
			CopyModelInfoToDestination(copy, this);
		}

		/// <summary>
		/// Copies property by property from copy onto destination and returns quietly when either
		/// is null. Strings are immutable so sharing them is harmless, but TpackPackages is
		/// assigned by reference: both instances then hold the same HashSet and a package added to
		/// one shows in the other. A property added to the class must also be added here, or copies
		/// lose it.
		/// </summary>
		public static void CopyModelInfoToDestination(ModelInformation copy, ModelInformation destination)
		{
			if (destination == null || copy == null)
				return;
			destination.Designer = copy.Designer;
			destination.Pinned = copy.Pinned;
			destination.ModelPath = copy.ModelPath;
			destination.ModelFileLocation = copy.ModelFileLocation;
			destination.ThumbnailPath = copy.ThumbnailPath;
			destination.LastModified = copy.LastModified;
			destination.LastOpened = copy.LastOpened;
			destination.LastModifiedDate = copy.LastModifiedDate;
			destination.LastOpenedDate = copy.LastOpenedDate;
			destination.LastModifiedBy = copy.LastModifiedBy;

			destination.Description = copy.Description;
			destination.ProjectDescription = copy.ProjectDescription;
			destination.Name = copy.Name;
			destination.Version = copy.Version;
			destination.EnvironmentName = copy.EnvironmentName;
			destination.EnvironmentVersion = copy.EnvironmentVersion;
			destination.EnvironmentId = copy.EnvironmentId;
			destination.Id = copy.Id;
			destination.ZipFile = copy.ZipFile;
			destination.Tags = copy.Tags;
			destination.ProductVersion = copy.ProductVersion;
			destination.ModelType = copy.ModelType;
			destination.Created = copy.Created;
			destination.CreatedDate = copy.CreatedDate;
			destination.TpackPackages = copy.TpackPackages;
			destination.IsValid = copy.IsValid;
			destination.IsTemplate = copy.IsTemplate;
			destination.Template = copy.Template;
			destination.TrimbleConnectId = copy.TrimbleConnectId;
			destination.ModelGuid = copy.ModelGuid;
			destination.ModelDatabaseVersion = copy.ModelDatabaseVersion;
			destination.SharingSoftware = copy.SharingSoftware;
			destination.SharingServiceType = copy.SharingServiceType;
			destination.SharingRealm = copy.SharingRealm;
			destination.SharingCode = copy.SharingCode;
			destination.SharingDiscipline = copy.SharingDiscipline;
			destination.SharingPacketGuid = copy.SharingPacketGuid;
			destination.SharingPacketNumber = copy.SharingPacketNumber;

			destination.CreatedBy = copy.CreatedBy;
			destination.CreatedByDate = copy.CreatedByDate;
			destination.CreatedByDateTxt = copy.CreatedByDateTxt;
			destination.SharedBy = copy.SharedBy;
			destination.SharedByDate = copy.SharedByDate;
			destination.SharedByDateTxt = copy.SharedByDateTxt;

			//project
			destination.ProjectNumber = copy.ProjectNumber;
			destination.ProjectName = copy.ProjectName;
			destination.ProjectBuilder = copy.ProjectBuilder;
			destination.ProjectObject = copy.ProjectObject;
			destination.ProjectLocation = copy.ProjectLocation;
			destination.ProjectAddress = copy.ProjectAddress;
			destination.ProjectPostalBox = copy.ProjectPostalBox;
			destination.ProjectCity = copy.ProjectCity;
			destination.ProjectRegion = copy.ProjectRegion;
			destination.ProjectPostalCode = copy.ProjectPostalCode;
			destination.ProjectCountry = copy.ProjectCountry;
			destination.ProjectStartDate = copy.ProjectStartDate;
			destination.ProjectEndDate = copy.ProjectEndDate;
			destination.ProjectGuid = copy.ProjectGuid;
			destination.ProjectInfo1 = copy.ProjectInfo1;
			destination.ProjectInfo2 = copy.ProjectInfo2;
			destination.IncludesProjectInfo = copy.IncludesProjectInfo;

			//regional settings
			destination.RegionalSettings = copy.RegionalSettings;
			destination.SystemLocale = copy.SystemLocale;
			destination.IsUtf8BetaFeatureEnabled = copy.IsUtf8BetaFeatureEnabled;
			destination.TimeFormatLongInfo = copy.TimeFormatLongInfo;
			destination.TimeFormatShortInfo = copy.TimeFormatShortInfo;
			destination.DateFormatLongInfo = copy.DateFormatLongInfo;
			destination.DateFormatShortInfo = copy.DateFormatShortInfo;
			destination.FirstDayOfTheWeekInfo = copy.FirstDayOfTheWeekInfo;
		}

		//Optional things
		public string CreatedBy { get; set; }
		/// <summary>
		/// ToXml writes none of these creator and sharer values; of them, ReadModelInformation sets
		/// only CreatedByDate, and only when the xml file is absent.
		/// </summary>
		public DateTime CreatedByDate { get; set; }
		public string CreatedByDateTxt { get; set; }
		public DateTime SharedByDate { get; set; }
		public string SharedByDateTxt { get; set; }
		public string SharedBy { get; set; }

		/// <summary>
		/// Kept as text: ReadModelInformation stores the element's raw string and ToXml writes it
		/// back unchanged, with no conversion to bool.
		/// </summary>
		public string IsTemplate { get; set; }
		public string Template { get; set; }
		public string TrimbleConnectId { get; set; }

		/// <summary>
		/// Neither flag is written by ToXml; IncludesProjectInfo is set by ReadModelInformation
		/// when the raw xml contains a ProjectNumber element.
		/// </summary>
		public bool IsValid { get; set; }
		public bool IncludesProjectInfo { get; set; }

		public string ModelFolder { get; set; }
		/// <summary>
		/// Full path of the chosen .db1 file, as set by ReadModelInformation.
		/// </summary>
		public string ModelFileLocation { get; set; }

		public string ThumbnailPath { get; set; }

		public string SystemLocale { get; set; }
		public string RegionalSettings { get; set; }

		public bool Pinned { get; set; }
		/// <summary>
		/// LastModified and LastOpened hold the yyyy-MM-dd HH:mm text; LastModifiedDate and
		/// LastOpenedDate hold the parsed values, DateTime.MinValue when the text did not parse.
		/// Both forms must be changed together, as SyncModelXml does.
		/// </summary>
		public string LastModified { get; set; }
		/// <summary>
		/// Written to the xml by ToXml, but ReadModelInformation takes the name from the .db1 file
		/// name instead.
		/// </summary>
		public string Name { get; set; }
		public string Designer { get; set; }
		public string Id { get; set; }
		public string LastOpened { get; set; }
		public string Created { get; set; }

		public DateTime LastModifiedDate { get; set; }
		public DateTime LastOpenedDate { get; set; }
		public DateTime CreatedDate { get; set; }

		/// <summary>
		/// Holds the default enum value until set; ReadModelInformation sets it from the folder
		/// contents.
		/// </summary>
		public ModelType ModelType { get; set; }
		public string ModelGuid { get; set; }
		public string ModelDatabaseVersion { get; set; }

		/// <summary>
		/// These round-trip through the SharingInfo element, which ToXml writes with children only
		/// when SharingPacketGuid is non-empty.
		/// </summary>
		public string SharingSoftware { get; set; }
		public string SharingServiceType { get; set; }
		public string SharingRealm { get; set; }
		public string SharingCode { get; set; }
		public string SharingDiscipline { get; set; }
		public string SharingPacketGuid { get; set; }
		public string SharingPacketNumber { get; set; }

		public string ProjectNumber { get; set; }
		public string ProjectName { get; set; }
		public string ProjectBuilder { get; set; }
		public string ProjectObject { get; set; }
		public string ProjectLocation { get; set; }
		public string ProjectAddress { get; set; }
		public string ProjectPostalBox { get; set; }
		public string ProjectCity { get; set; }
		public string ProjectRegion { get; set; }
		public string ProjectPostalCode { get; set; }
		public string ProjectCountry { get; set; }
		public string ProjectStartDate { get; set; }
		public string ProjectEndDate { get; set; }
		public string ProjectGuid { get; set; }
		public string ProjectInfo1 { get; set; }
		public string ProjectInfo2 { get; set; }

		/// <summary>
		/// Written as True or False by ToXml and read back case-insensitively.
		/// </summary>
		public bool IsUtf8BetaFeatureEnabled { get; set; }
		public string TimeFormatLongInfo { get; set; }
		public string TimeFormatShortInfo { get; set; }
		public string DateFormatLongInfo { get; set; }
		public string DateFormatShortInfo { get; set; }
		public string FirstDayOfTheWeekInfo { get; set; }

		public string ProjectDescription { get; set; }

		/// <summary>
		/// Serializes every public property with Newtonsoft defaults, including the package set and
		/// both the text and DateTime form of each date.
		/// </summary>
		public string ToJson()
		{
			return JsonConvert.SerializeObject(this);
		}

		/// <summary>
		/// A ModelSharing model is keyed by Id, others by folder path, and by Name only while no
		/// path is set: a model named Bridge with an empty ModelPath has key Bridge, and once the
		/// path is set the path is the key.
		/// </summary>
		public string Key()
		{
			if (this.ModelType == ModelType.ModelSharing)
				return Id;

			if (string.IsNullOrEmpty(ModelPath))
				return Name;

			return ModelPath;
		}

		/// <summary>
		/// Builds the xml line by line in the layout ReadModelInformation expects: a
		/// TeklaStructuresModels root with one Model element whose child names match the reader's
		/// lookups.
		/// </summary>
		public string ToXml()
		{
			using (var strWriter = new StringWriter())
			{
				// Values are escaped as xml text, so a value containing '<', '&' or a quote is read
				// back by ReadModelInformation as written.
				strWriter.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>");
				strWriter.WriteLine("<!DOCTYPE TeklaStructuresModels>");
				strWriter.WriteLine("<TeklaStructuresModels>");
				strWriter.WriteLine("    <Model>");
				strWriter.WriteLine("        <Name>" + SecurityElement.Escape(Name) + "</Name>");
				strWriter.WriteLine("        <Designer>" + SecurityElement.Escape(Designer) + "</Designer>");
				strWriter.WriteLine("        <Description>" + SecurityElement.Escape(Description) + "</Description>");
				strWriter.WriteLine("        <Version>" + SecurityElement.Escape(Version) + "</Version>");
				strWriter.WriteLine("        <ProductVersion>" + SecurityElement.Escape(ProductVersion) + "</ProductVersion>");
				strWriter.WriteLine("        <RegionalSettings>" + SecurityElement.Escape(RegionalSettings) + "</RegionalSettings>");
				strWriter.WriteLine("        <SystemLocale>" + SecurityElement.Escape(SystemLocale) + "</SystemLocale>");
				// The bool is concatenated directly, which gives True or False whatever the
				// current culture.
				strWriter.WriteLine("        <Utf8BetaEnabled>" + IsUtf8BetaFeatureEnabled + "</Utf8BetaEnabled>");
				strWriter.WriteLine("        <TimeFormatLong>" + SecurityElement.Escape(TimeFormatLongInfo) + "</TimeFormatLong>");
				strWriter.WriteLine("        <TimeFormatShort>" + SecurityElement.Escape(TimeFormatShortInfo) + "</TimeFormatShort>");
				strWriter.WriteLine("        <DateFormatLong>" + SecurityElement.Escape(DateFormatLongInfo) + "</DateFormatLong>");
				strWriter.WriteLine("        <DateFormatShort>" + SecurityElement.Escape(DateFormatShortInfo) + "</DateFormatShort>");
				strWriter.WriteLine("        <FirstDayOfWeek>" + SecurityElement.Escape(FirstDayOfTheWeekInfo) + "</FirstDayOfWeek>");
				strWriter.WriteLine("        <Guid>" + SecurityElement.Escape(ModelGuid) + "</Guid>");
				strWriter.WriteLine("        <TeklaStructuresDatabaseVersion>" + SecurityElement.Escape(ModelDatabaseVersion) + "</TeklaStructuresDatabaseVersion>");
				strWriter.WriteLine("        <IsTemplate>" + SecurityElement.Escape(IsTemplate) + "</IsTemplate>");
				strWriter.WriteLine("        <Template>" + SecurityElement.Escape(Template) + "</Template>");
				strWriter.WriteLine("        <Environment>" + SecurityElement.Escape(EnvironmentName) + "</Environment>");
				strWriter.WriteLine("        <EnvironmentVersion>" + SecurityElement.Escape(EnvironmentVersion) + "</EnvironmentVersion>");
				//Write env id or Id
				if (string.IsNullOrEmpty(EnvironmentId))
				{
					// With no EnvironmentId the model Id is written in its place, so reading the
					// file back fills EnvironmentId with that Id.
					strWriter.WriteLine("        <EnvironmentId>" + SecurityElement.Escape(Id) + "</EnvironmentId>");
				}
				else
				{
					strWriter.WriteLine("        <EnvironmentId>" + SecurityElement.Escape(EnvironmentId) + "</EnvironmentId>");
				}
				strWriter.WriteLine("        <ConnectedId>" + SecurityElement.Escape(TrimbleConnectId) + "</ConnectedId>");
				strWriter.WriteLine("        <Tags>" + SecurityElement.Escape(Tags) + "</Tags>");
				strWriter.WriteLine("        <LastOpened>" + SecurityElement.Escape(LastOpened) + "</LastOpened>");
				strWriter.WriteLine("        <LastModified>" + SecurityElement.Escape(LastModified) + "</LastModified>");
				strWriter.WriteLine("        <ProjectName>" + SecurityElement.Escape(ProjectName) + "</ProjectName>");
				strWriter.WriteLine("        <ProjectNumber>" + SecurityElement.Escape(ProjectNumber) + "</ProjectNumber>");
				strWriter.WriteLine("        <ProjectBuilder>" + SecurityElement.Escape(ProjectBuilder) + "</ProjectBuilder>");
				strWriter.WriteLine("        <ProjectObject>" + SecurityElement.Escape(ProjectObject) + "</ProjectObject>");
				strWriter.WriteLine("        <ProjectLocation>" + SecurityElement.Escape(ProjectLocation) + "</ProjectLocation>");
				strWriter.WriteLine("        <ProjectAddress>" + SecurityElement.Escape(ProjectAddress) + "</ProjectAddress>");
				strWriter.WriteLine("        <ProjectPostalBox>" + SecurityElement.Escape(ProjectPostalBox) + "</ProjectPostalBox>");
				// Written as ProjectTown to match the element the reader maps to ProjectCity.
				strWriter.WriteLine("        <ProjectTown>" + SecurityElement.Escape(ProjectCity) + "</ProjectTown>");
				strWriter.WriteLine("        <ProjectRegion>" + SecurityElement.Escape(ProjectRegion) + "</ProjectRegion>");
				strWriter.WriteLine("        <ProjectPostalCode>" + SecurityElement.Escape(ProjectPostalCode) + "</ProjectPostalCode>");
				strWriter.WriteLine("        <ProjectCountry>" + SecurityElement.Escape(ProjectCountry) + "</ProjectCountry>");
				strWriter.WriteLine("        <ProjectStartDate>" + SecurityElement.Escape(ProjectStartDate) + "</ProjectStartDate>");
				strWriter.WriteLine("        <ProjectEndDate>" + SecurityElement.Escape(ProjectEndDate) + "</ProjectEndDate>");
				strWriter.WriteLine("        <ProjectInfo1>" + SecurityElement.Escape(ProjectInfo1) + "</ProjectInfo1>");
				strWriter.WriteLine("        <ProjectInfo2>" + SecurityElement.Escape(ProjectInfo2) + "</ProjectInfo2>");
				strWriter.WriteLine("        <ProjectGuid>" + SecurityElement.Escape(ProjectGuid) + "</ProjectGuid>");
				strWriter.WriteLine("        <ProjectDescription>" + SecurityElement.Escape(ProjectDescription) + "</ProjectDescription>");

				//TpackPAckages
				if (TpackPackages.Any())
				{
					// Each package becomes one self-closing element with Name and Version
					// attributes, the form ReadTPackPackages reads.
					strWriter.WriteLine("        <TPackPackages>");
					foreach (var tpackPackage in TpackPackages)
					{
						strWriter.WriteLine("                <TPackPackage Name=\"" + SecurityElement.Escape(tpackPackage.Name) + "\" Version=\"" + SecurityElement.Escape(tpackPackage.Version) + "\" />");
					}
					strWriter.WriteLine("        </TPackPackages>");
				}
				else
				{
					// An empty set is still written as an empty element, which the reader treats
					// as having no packages.
					strWriter.WriteLine("        <TPackPackages/>");
				}

				//sharing
				if (string.IsNullOrEmpty(SharingPacketGuid))
				{
					// A self-closing SharingInfo keeps ReadSharingData from marking the model as
					// ModelSharing on the next read; the other sharing values are not written when
					// PacketGuid is empty.
					strWriter.WriteLine("        <SharingInfo/>");
				}
				else
				{
					strWriter.WriteLine("        <SharingInfo>");
					strWriter.WriteLine("                <ServiceType>" + SecurityElement.Escape(SharingServiceType) + "</ServiceType>");
					strWriter.WriteLine("                <Realm>" + SecurityElement.Escape(SharingRealm) + "</Realm>");
					strWriter.WriteLine("                <Software>" + SecurityElement.Escape(SharingSoftware) + "</Software>");
					strWriter.WriteLine("                <Code>" + SecurityElement.Escape(SharingCode) + "</Code>");
					strWriter.WriteLine("                <Discipline>" + SecurityElement.Escape(SharingDiscipline) + "</Discipline>");
					strWriter.WriteLine("                <PacketGuid>" + SecurityElement.Escape(SharingPacketGuid) + "</PacketGuid>");
					strWriter.WriteLine("                <PacketNumber>" + SecurityElement.Escape(SharingPacketNumber) + "</PacketNumber>");
					strWriter.WriteLine("        </SharingInfo>");
				}
				strWriter.WriteLine("    </Model>");
				strWriter.WriteLine("</TeklaStructuresModels>");
				return strWriter.ToString();
			}
		}
	}
}
