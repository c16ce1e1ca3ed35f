using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;

namespace Singletons
{
    /// <summary>
    /// Copies a user-defined diagram (points of strain X and stress Y) into a stress-strain diagram.
    /// </summary>
    internal static class SingletonHolder0552
    {
        internal static void Invoke(IPolygon2D userDiagram, IStressStrainDiagram diagram)
        {
            var points = new System.Collections.Generic.List<StressStrainPoint>(userDiagram.Count);
            foreach (var point in userDiagram)
            {
                points.Add(new StressStrainPoint(point.X, point.Y));
            }

            diagram.AddPoints(points.GetEnumerator());
        }
    }
}
