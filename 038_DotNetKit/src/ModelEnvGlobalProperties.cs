/*
 * Gathers the string keys that name model and environment properties, covering tracking and shared
 * definitions, identity, project details, versions, regional formats, dates and template flags.
 * Because they are const, each value is compiled into the assemblies that use it, so changing one
 * means rebuilding those callers. Several values differ from their member names, so lookups must
 * use the value, not the name.
 */
using System;
using Trimble.Package.Manager;

namespace DotNetKit
{
	public static class ModelEnvGlobalProperties
	{
		/// <summary>
		/// These three keys sit apart from the model property keys that follow.
		/// </summary>
		public const string TrackingSessionId = "TrackingSessionId";
		public const string TsepSharedDefinition = "TsepSharedDefinition";
		public const string ProjectDataDefinition = "ProjectDataDefinition";

		/// <summary>
		/// The stored key is "Environment", not the member name.
		/// </summary>
		public const string EnvironmentName = "Environment";
		public const string EnvironmentId = "EnvironmentId";
		/// <summary>
		/// ModelId, ModelName and ModelGuid store the short keys "Id", "Name" and "Guid".
		/// </summary>
		public const string ModelId = "Id";
		public const string EnvironmentVersion = "EnvironmentVersion";
		public const string LicenseName = "LicenseName";
		public const string OrganizationName = "OrganizationName";
		public const string RoleName = "RoleName";
		public const string RoleId = "RoleId";
		public const string ModelTags = "Tags";
		public const string ProjectNumber = "ProjectNumber";
		public const string ProjectName = "ProjectName";
		public const string ProjectBuilder = "ProjectBuilder";
		public const string ProjectObject = "ProjectObject";
		public const string ProjectLocation = "ProjectLocation";
		public const string ProjectAddress = "ProjectAddress";
		public const string ProjectPostalBox = "ProjectPostalBox";
		/// <summary>
		/// The town key is spelled ProjectTown, while IModelInfo calls the same kind of field
		/// ProjectCity.
		/// </summary>
		public const string ProjectTown = "ProjectTown";
		public const string ProjectRegion = "ProjectRegion";
		public const string ProjectPostalCode = "ProjectPostalCode";
		public const string ProjectCountry = "ProjectCountry";
		public const string ProjectStartDate = "ProjectStartDate";
		public const string ProjectEndDate = "ProjectEndDate";
		public const string ProjectInfo1 = "ProjectInfo1";
		public const string ProjectInfo2 = "ProjectInfo2";
		public const string ProjectGuid = "ProjectGuid";
		public const string ModelName = "Name";
		public const string Designer = "Designer";
		public const string ModelDescription = "Description";
		public const string ProjectDescription = "ProjectDescription";
		public const string ModelGuid = "Guid";
		/// <summary>
		/// "Version" is the label key and "ProductVersion" the product version key; keep them
		/// distinct.
		/// </summary>
		public const string TeklaProductVersionLabel = "Version";
		public const string TeklaProductVersion = "ProductVersion";
		public const string ModelDatabaseVersion = "TeklaStructuresDatabaseVersion";
		public const string TeklaRegionalSettings = "RegionalSettings";
		public const string TeklaSystemLocale = "SystemLocale";
		public const string Utf8BetaEnabled = "Utf8BetaEnabled";
		public const string TimeFormatLong = "TimeFormatLong";
		public const string TimeFormatShort = "TimeFormatShort";
		public const string DateFormatShort = "DateFormatShort";
		public const string DateFormatLong = "DateFormatLong";
		public const string FirstDayOfWeek = "FirstDayOfWeek";
		/// <summary>
		/// A file name, not a property key, kept beside the keys it relates to.
		/// </summary>
		public const string ModelXmlFileName = "TeklaStructuresModel.xml";
		public const string LastOpened = "LastOpened";
		public const string LastModified = "LastModified";
		
		/// <summary>
		/// These use ini variable spelling, like the XS_SYSTEM entries written into role and bypass
		/// ini files.
		/// </summary>
		public const string XsProject = "XS_PROJECT";
		public const string XsFirm = "XS_FIRM";
		public const string XsSystem = "XS_SYSTEM";
		public const string IsTemplate = "IsTemplate";
		public const string Template = "Template";
		/// <summary>
		/// The value is "ConnectedId", which differs from the member name.
		/// </summary>
		public const string TrimbleConnectId = "ConnectedId";
	}
}
