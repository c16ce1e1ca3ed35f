namespace Lorvara.TSDCellbeam.Model
{
    // The kinds of the cellbeam file's objects and settings. The file writes an enum value by its
    // name (with its number in the EnumId attribute) and reads it back by the name. Where an object
    // keeps its kind in its Handle, the members carry the handle numbers the handle registry uses.
    // Members that no line names are not listed: the file's names for them are in no part, and a
    // value without a member is written and read back as its number.

    /// <summary>
    /// Handles of the objects that set their Handle from this enum. WBObjRestraint is the handle
    /// the registry creates a restraint segment for; the other two are numbers of this library
    /// (the program's numbers of these two objects are in no part), apart from every handle the
    /// model's classes use.
    /// </summary>
    public enum WBeamObjectType
    {
        WBObjRestraint = 1043,
        WBObjRestraintArrays = 1101,
        WBObjStudArrange = 1102
    }

    /// <summary>Kind of a web opening, kept in its Handle (the registry's 1037 and 1038).</summary>
    public enum LorvaraCellBeamWebOpeningType
    {
        Elongated = 1037,
        Circular = 1038
    }

    /// <summary>
    /// Kind of automation, kept in the Handle of WBeamAutomateOptions (0: none chosen, which
    /// Process refuses). The program's number for USFB automation is in no part: this one is the
    /// library's own, apart from the model's handles.
    /// </summary>
    public enum LorvaraAutomateType
    {
        AutomateUSFB = 1103
    }

    /// <summary>How the report is put out.</summary>
    public enum LorvaraCellBeamReportingOptions
    {
        SummaryOutput
    }

    public enum LorvaraCellBeamAttachmentFileFormat
    {
    }

    public enum LorvaraCellBeamAttachmentFileType
    {
    }

    public enum LorvaraCellBeamAutomateOptions
    {
    }

    public enum LorvaraCellBeamUsfbInterfaceConstruction
    {
    }

    public enum LorvaraCrossSectionType
    {
    }

    public enum LorvaraCellBeamDoubleTaperedDeepEnd
    {
    }

    public enum LorvaraCellBeamProfileCuttingType
    {
    }

    public enum LorvaraDesignSituation
    {
    }

    public enum LorvaraDesignCodeType
    {
    }

    public enum LorvaraECAnnexType
    {
    }

    public enum LorvaraCellBeamSingleBeamModelType
    {
    }

    public enum LorvaraCellBeamSingleBeamModelTemplate
    {
    }

    public enum LorvaraCellBeamConstructionType
    {
    }

    public enum LorvaraCellBeamFireMethod
    {
    }

    public enum LorvaraBuildingType
    {
    }

    public enum LorvaraCellBeamModelDataStatus
    {
    }

    public enum LorvaraCellBeamProjectType
    {
    }

    public enum LorvaraCellBeamWorkingScope
    {
    }

    public enum LorvaraBeamRestraintType
    {
    }

    public enum LorvaraConcreteType
    {
    }

    public enum LorvaraCountry
    {
    }

    public enum LorvaraBeamSides
    {
    }

    public enum LorvaraCellBeamWebOpeningInfilType
    {
    }
}
