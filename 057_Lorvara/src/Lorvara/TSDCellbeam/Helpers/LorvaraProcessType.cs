namespace Lorvara.TSDCellbeam.Helpers
{
    /// <summary>
    /// Direction of WBeamObject.Process: write the object into the XML element, or read it from it.
    /// </summary>
    public enum LorvaraProcessType
    {
        Serialize,
        Deserialize
    }
}
