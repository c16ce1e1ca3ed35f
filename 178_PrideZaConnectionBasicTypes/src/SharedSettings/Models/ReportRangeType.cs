/*
 * Report range choices; Current is first, so it is 0 and the default.
 */
namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    public enum ReportRangeType
    {
        Current,
        All,
        Selected,
    }
}
