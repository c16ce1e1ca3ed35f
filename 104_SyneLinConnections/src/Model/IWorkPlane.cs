/*
 * A connection part defined by a plane and the input method used to set it.
 */
using GALVENO.Geometry3D;

using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    public interface IWorkPlane : IConnectionPart
    {
	    WorkPlaneInputMethod Method { get; set; }

	    Plane3D Plane { get; set; }
    }
}
