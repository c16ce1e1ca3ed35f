/*
 * Defines five consecutive unsigned step values, numbered zero through four.
 */
namespace App.Prestress
{
    internal enum Step : uint
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4
    }
}
