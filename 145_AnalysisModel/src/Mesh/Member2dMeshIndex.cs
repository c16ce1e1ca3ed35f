/*
 * Builds and persists, for one 2D member, a spatial index of its finite elements keyed by each
 * element's centre point expressed in the member's local plane, so callers can look up elements
 * near a local (x, y) position. The constructor takes the local system from the first structural
 * element's region, transforms each mapped element centre into it and stores it as a point in
 * integer units. GetElements queries a box around a local point and can widen it once. The matrix
 * itself is not serialized: OnStore flattens it into a 16-value array and OnLoad rebuilds it from
 * that array.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using PrideZa.Diagnostics;
using System;

namespace AnalysisModel.Mesh
{
    /// <summary>
    /// Spatial index mapping elements index on the member's plane using the R-Tree algorithm.
    /// </summary>
    /// <typeparam name="T">The T</typeparam>
    internal class Member2dMeshIndex<T> : Perst.Persistent where T : class
    {
        /// <summary>
        /// Keys are rectangles with scaled Y in the first and third arguments and scaled X in the
        /// second and fourth; inserts and queries must keep this layout.
        /// </summary>
        Perst.SpatialIndex<T> spatialIndex;
        /// <summary>
        /// Turns local coordinates into integer key units, so 0.001 is the finest step, e.g. X =
        /// 0.25 becomes 250.
        /// </summary>
        const double Scale = 1000.0;
        const double MultiplyConst = 0.8;

        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("analysismodel.mesh");

        /// <summary>
        /// Local coordinate system of member defined in element's center plane.
        /// </summary>
        [NonSerialized]
        private GALVENO.Geometry3D.Matrix44 memberLcs; 
        /// <summary>
        /// Persisted row-major copy of memberLcs, written by OnStore and read back by OnLoad.
        /// </summary>
        double[] lcsMatrixElements = new double[16]; 

        internal Member2dMeshIndex(Perst.Storage storage, IAnalysisModel analysisModel, IMember2D member2D) : base(storage)
        {
            DateTime start = DateTime.Now;
            spatialIndex = storage.CreateSpatialIndex<T>();

            // Only the first structural element defines the plane; a null matrix means its region
            // gave no usable local system.
            memberLcs = GeomOperation.MatrixRegion(member2D.Elements2D[0].GeometricRegion);

            if (memberLcs == null)
            {
                throw new ArgumentException("Invalid geometry of the first member2D");
            }

            // If the model has no FEM elements for that first element, the index stays empty and
            // the constructor returns without logging or calling Modify.
            if (!analysisModel.MapStructuralElem2D.ContainsKey(member2D.Elements2D[0].Id))
            {
                return;
            }

            foreach (IFemElement2D femElement2D in analysisModel.MapStructuralElem2D[member2D.Elements2D[0].Id])
            {
                IPoint3D centPoint = AnalysisModelOperation.GetCenterPoint(analysisModel, femElement2D);
                centPoint = memberLcs.TransformToLCS(centPoint);
                // Each centre is stored as a zero-area rectangle; Ceiling rounds fractional scaled
                // values up, while GetElements truncates its bounds.
                var rect = new Perst.Rectangle((int)Math.Ceiling(Scale * centPoint.Y), (int)Math.Ceiling(Scale * centPoint.X), (int)Math.Ceiling(Scale * centPoint.Y), (int)Math.Ceiling(Scale * centPoint.X));

                spatialIndex.Put(rect, (T)femElement2D);
            }
            TimeSpan time = DateTime.Now - start;
            ideaLogger.LogInformation($"Member2dMeshIndex<T> - creating indexes for member id {member2D.Id}, total time : {time.TotalMilliseconds}");

            // Marks the object as changed so Perst writes it on the next commit.
            this.Modify();
        }

        public GALVENO.Geometry3D.Matrix44 LocalCoordSystem
        {
            get { return memberLcs; }
        }

        internal T[] GetElements(double localCoordX, double localCoordY, double deltaX, double deltaY, IMeshSetup meshSetup, bool increaseLimit)
        {
            // Query box spans ±0.8·delta around the point, e.g. x = 2, deltaX = 0.5 gives
            // 1.6..2.4, i.e. 1600..2400 units.
            var rectangle = new Perst.Rectangle((int)(Scale * (localCoordY - MultiplyConst * deltaY)), (int)(Scale * (localCoordX - MultiplyConst * deltaX)),
                                                (int)(Scale * (localCoordY + MultiplyConst * deltaY)), (int)(Scale * (localCoordX + MultiplyConst * deltaX)));

            var result = spatialIndex.Get(rectangle);

            // The wider retry runs only when requested and the first query found nothing; each
            // side grows by the scaled ElementSize, e.g. 0.1 adds 100 units.
            if (increaseLimit)
            {
                if (result == null || result.Length < 1)
                {
                    rectangle = new Perst.Rectangle((int)(rectangle.Top - Scale * meshSetup.ElementSize), (int)(rectangle.Left - Scale * meshSetup.ElementSize),
                                        (int)(rectangle.Bottom + Scale * meshSetup.ElementSize), (int)(rectangle.Right + Scale * meshSetup.ElementSize));
                    result = spatialIndex.Get(rectangle);
                }
            }

            return result;
        }

        public override void OnLoad()
        {
            ideaLogger.LogInformation("Member2dMeshIndex<" + typeof(T).Name + ">.OnLoad");

            int k = 0;
            // A new matrix is needed because memberLcs is not serialized and is null after
            // loading.
            memberLcs = new GALVENO.Geometry3D.Matrix44();
            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < 4; i++)
                {
                    memberLcs.MatrixElements[j, i] = lcsMatrixElements[k++];
                }
            }
        }

        /// <summary>
        /// Copies the matrix into lcsMatrixElements so the stored array matches the current local
        /// system.
        /// </summary>
        public override void OnStore()
        {
            int k = 0;
            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < 4; i++)
                {
                    lcsMatrixElements[k++] = memberLcs.MatrixElements[j, i];
                }
            }
            k++;
        }
    }
}
