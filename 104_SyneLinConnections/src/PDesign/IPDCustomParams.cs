/*
 * Carries the connection category used as a custom pre-design parameter.
 */
using SyneLin.Connections.PDesign;

namespace SyneLin.Connections.PDesign
{
    public interface IPDCustomParams
    {
        Category Category { get; set; }
    }
}
