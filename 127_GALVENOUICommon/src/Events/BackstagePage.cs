/*
 * Backstage pages; Default is zero, so an unassigned field holds it.
 */
namespace GALVENO.UI.Common.Events
{
    public enum BackstagePage
    {
        /// <summary>
        /// Default page.
        /// </summary>
        Default,
        Open,
        New,
        Settings,
        Information,
        About
    }
}
