namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Payload publishing a design item whose files were uploaded before (the V8 and V9 forms).
    /// </summary>
    public interface ICdiPublishData
    {
    }
}
