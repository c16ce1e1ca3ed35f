namespace SyneLin.Common
{
    /// <summary>
    /// Interface IRecentFileElement
    /// </summary>
    public interface IRecentFileElement
    {
        /// <summary>
        /// FileName
        /// </summary>
        string FileName { get; set; }
    }
}
