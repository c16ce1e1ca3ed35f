/*
 * Three-state check outcome; NotDone is zero, so it is the default value.
 */
namespace PrideZa.ConProjectManager
{
    enum CheckStatus
    {
        NotDone,
        Success,
        Fail
    }
}
