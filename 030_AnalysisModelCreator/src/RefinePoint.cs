using GALVENO.Geometry3D;

namespace AnalysisModelCreator
{
    /// <summary>
    /// A place where a plate's mesh is refined (the centre of a hole or a bolt): its point, the
    /// radius of the refined zone (r) and the element size in it (din).
    /// </summary>
    public class RefinePoint
    {
        public IPoint3D Point { get; set; }

        public double r { get; set; }

        public double din { get; set; }
    }
}
