namespace DraneNia.ThirdParty.SDK.Commands.Enums
{
    /// <summary>
    /// File format of an engineering report exported by an <see cref="ExportEngineeringReportCommand"/>.
    /// No caller names a format, so none is listed; the value travels as a number.
    /// </summary>
    public enum EngineeringReportExportFormat
    {
    }
}
