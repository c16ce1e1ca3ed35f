/*
 * Places a connection model at a 3D position under an id and stores the path to its project.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Structure
{
    public interface IConnectionNode
    {
        int Id { get; set; }

        IPoint3D Position { get; set; }

        IConnectionModel ConnectionModel { get; set; }

        string PathToProject { get; set; }
    }
}
