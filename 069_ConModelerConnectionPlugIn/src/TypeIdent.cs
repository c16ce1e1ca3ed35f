namespace ConModeler.ConnectionPlugIn
{
    /// <summary>
    /// Names of the connection data contract's dictionaries as data records give them
    /// (WsDataRecord.Type); ConnectionDataContract.DataRecorderUpdate parses them by name.
    /// </summary>
    public enum TypeIdent
    {
        cnHeader,
        cnCodeSetup,
        Material,
        cnCss,
        cnBeam,
        cnLoads,
        cnConParameters,
        cnParamModelLinks,
        cnIForces,
        cnIForcesPercentage,
        cnOpCommand,
        cnDissipativeItem,
        cnTemperature,
        cnReportSetup,
        cnBoltAssembly,
        cnPin,
        cnClippingBox,
    }
}
