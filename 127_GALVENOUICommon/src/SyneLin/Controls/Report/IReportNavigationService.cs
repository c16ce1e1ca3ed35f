namespace SyneLin.Controls.Report
{
    /// <summary>
    /// Temporary used for passing commands about navigation to specific paragraph
    /// </summary>
    public interface IReportNavigationService
    {
        /// <summary>
        /// ShowHidden section by paragraph ID
        /// </summary>
        /// <param name="paragraphID">Paragraph ID</param>
        void Navigate(string paragraphID);
    }
}
