/*
 * Brand values read from configuration, with Default as the fallback.
 */
namespace SyneLin.TestLinkRobot
{
    public enum Brand
    {
        Default = 0,
        DefaultNoShell = 1,
        Welvidex = 2,
        Elteza = 3
    }
}
