using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;

namespace ElroLiaToIOMLib
{
    public partial class NodeAxisFactory
    {
        /// <summary>
        /// Converts the node numbered <paramref name="avmIndex"/> (1-based) to the point with that
        /// id, once: a point already in the model is returned as it is.
        /// </summary>
        public unsafe Point3D Create(IElroLiaNodes* avmNodes, int avmIndex, ModelBIM modelBIM)
        {
            Point3D point = (Point3D)modelBIM.Model.GetExistingObject(new Point3D() { Id = avmIndex });
            if (point != null)
            {
                return point;
            }

            RPoint3d coordinates = avmNodes->GetNodeCoord(avmIndex);
            point = new Point3D()
            {
                Id = avmIndex,
                Name = avmIndex.ToString(),
                X = coordinates.x,
                Y = coordinates.y,
                Z = coordinates.z,
            };
            modelBIM.Model.AddObject(point);
            ideaLogger.LogDebug("Node {0} converted", avmIndex);
            return point;
        }
    }
}
