/*
 * Cloud lets a specific tag override other tags; Desktop does not.
 */
namespace PrideZa.SupportCenterConnector
{
    public enum UrlConversionMode
    {
        Cloud,
        Desktop
    }
}
