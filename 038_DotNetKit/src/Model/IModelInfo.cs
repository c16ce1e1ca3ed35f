/*
 * Describes one model as a mutable record. It covers where the model is on disk or in a zip, its
 * identity, project and regional details, the environment and versions it came from, audit dates,
 * sharing details and attached packages. ToXml gives a serialised form. Every member is a
 * read-write property except TpackPackages and ToXml, so implementers decide how values are
 * checked or kept consistent. ModelType classifies how the model is stored or shared.
 */
using System.Collections.Generic;
using Trimble.Package.Manager;

namespace DotNetKit.Model
{
    public interface IModelInfo
    {
        bool IsValid { get; set; }
        bool IncludesProjectInfo { get; set; }
        string ModelPath { get; set; }
        string ZipFile { get; set; }
        string ModelFileLocation { get; set; }
        string Id { get; set; }
        string ModelGuid { get; set; }
        string ModelDatabaseVersion { get; set; }
        string Name { get; set; }
        string Designer { get; set; }
        string ProjectNumber { get; set; }
        string ProjectName { get; set; }
        string ProjectBuilder { get; set; }
        string ProjectObject { get; set; }
        string ProjectLocation { get; set; }
        string ProjectAddress { get; set; }
        string ProjectPostalBox { get; set; }
        string ProjectCity { get; set; }
        string ProjectRegion { get; set; }
        string ProjectPostalCode { get; set; }
        string ProjectCountry { get; set; }
        string ProjectInfo1 { get; set; }
        string ProjectInfo2 { get; set; }
        string ProjectStartDate { get; set; }
        string ProjectEndDate { get; set; }
        string ProjectGuid { get; set; }
        string ProjectDescription { get; set; }
        string Description { get; set; } // description of the model
        string ThumbnailPath { get; set; }
        string SystemLocale { get; set; }
        string RegionalSettings { get; set; }
        /// <summary>
        /// A boolean, while the regional and format settings around it are strings.
        /// </summary>
        bool IsUtf8BetaFeatureEnabled { get; set; }
        string TimeFormatLongInfo { get; set; }
        string TimeFormatShortInfo { get; set; }
        string DateFormatLongInfo { get; set; }
        string DateFormatShortInfo { get; set; }
        string FirstDayOfTheWeekInfo { get; set; }
        /// <summary>
        /// A string rather than a bool, so readers must parse it. Template is a separate string.
        /// </summary>
        string IsTemplate { get; set; }
        string Template { get; set; }
        string TrimbleConnectId { get; set; }
        string EnvironmentName { get; set; }
        string EnvironmentId { get; set; }
        string EnvironmentVersion { get; set; }  // Version the Model was created in 
        string ProductVersion { get; set; }
        string Version { get; set; }
        string Tags { get; set; }
        string CreatedBy { get; set; }
        /// <summary>
        /// Each of these dates is kept twice, as DateTime and as text. Nothing in this contract
        /// updates one when the other is set.
        /// </summary>
        System.DateTime CreatedByDate { get; set; }
        string CreatedByDateTxt { get; set; }
        System.DateTime SharedByDate { get; set; }
        string SharedByDateTxt { get; set; }
        string  SharedBy { get; set; }
        System.DateTime CreatedDate { get; set; }
        System.DateTime LastModifiedDate { get; set; }
        System.DateTime LastOpenedDate { get; set; }
        string LastModified { get; set; }
        string LastOpened { get; set; }
        ModelType ModelType { get; set; }
        /// <summary>
        /// Get-only, so the set cannot be replaced, but its contents can still change. Duplicates
        /// collapse under the default equality of the package type.
        /// </summary>
        HashSet<TpackPackage> TpackPackages { get; }
        string SharingSoftware { get; set; }
        string SharingServiceType { get; set; }
        string SharingRealm { get; set; }
        string SharingCode { get; set; }
        string SharingDiscipline { get; set; }
        string SharingPacketGuid { get; set; }
        string SharingPacketNumber { get; set; }

        /// <summary>
        /// Returns the record as an XML string whose shape the implementer chooses.
        /// </summary>
        string ToXml();
    }

    /// <summary>
    /// Twelve values numbered 0 to 11 in declaration order. An unassigned ModelType is therefore
    /// SingleUser, and reordering changes any stored numbers.
    /// </summary>
    public enum ModelType {SingleUser, MultiUser, CloudShared, Local, LocalStorage, RemoteStorage, ModelSharing, TrimbleConnect, TrialModel, CloudTemplate, OrganizationCloudTemplate, LocalTemplate }
}
