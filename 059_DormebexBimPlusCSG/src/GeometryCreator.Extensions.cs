/*
 * Declares eGeometryCreating, whose first and default value is Unknown.
 */
namespace Dormebex.BimPlus.CSG
{
    using Microsoft.SqlServer.Types;
    using Dormebex.NUtilLibrary;

    public enum eGeometryCreating { Unknown, CreateAsPolyeder, CreateAsCSG, CreateAsPolyederFromCSG };
}
