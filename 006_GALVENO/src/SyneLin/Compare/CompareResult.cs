/*
 * Two-valued comparison outcome; Ok is 0, the default.
 */
namespace SyneLin.Compare
{
    public enum CompareResult
    {
        Ok,
        NotOk
    }
}
